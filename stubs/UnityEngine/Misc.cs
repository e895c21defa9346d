// Stand-in for the Unity engine's PlayerPrefs, Application, Debug, Input and Screen.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static int GetInt (string key, int defaultValue = 0) { return ints.TryGetValue (key, out var v) ? v : defaultValue; }
		public static void SetInt (string key, int value) { ints[key] = value; }
		public static void DeleteAll () { ints.Clear (); }
	}

	public static class Application {
		/// <summary>Set by Quit: the host ends its run.</summary>
		public static bool HasQuit { get; set; }
		public static void Quit () { HasQuit = true; }
		/// <summary>There is no browser: the address goes to standard output.</summary>
		public static void OpenURL (string url) { Console.WriteLine ("Open URL: " + url); }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
		public static void LogError (object message) { Console.Error.WriteLine (message); }
	}

	/// <summary>The host sets the mouse and the screen.</summary>
	public static class Input {
		public static Vector3 mousePosition;
	}

	public static class Screen {
		public static int width = 1280, height = 720;
	}
}
