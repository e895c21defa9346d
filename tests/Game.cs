using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts share statics, PlayerPrefs and Time.timeScale: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Loads a scene freshly, as the player reaches it, and finds what the tests press and read.</summary>
static class Game {
	public static void Load (int scene, params (string key, int value)[] prefs) {
		Scenes.Register ();
		PlayerPrefs.DeleteAll ();
		foreach (var (key, value) in prefs) {
			PlayerPrefs.SetInt (key, value);
		}
		Time.timeScale = 1;
		Advertisement.isInitialized = false;
		SceneManager.LoadScene (scene);
		Engine.Run (2);
	}

	public static T Get<T> (string name) { return GameObject.Find (name).GetComponent<T> (); }

	public static string Output (Action act) {
		var old = Console.Out;
		var text = new StringWriter ();
		Console.SetOut (text);
		try {
			act ();
		} finally {
			Console.SetOut (old);
		}
		return text.ToString ();
	}

	public static void RunUntil (Func<bool> done, int frames) {
		for (int i = 0; i < frames && !done (); i++) {
			Engine.Run ();
		}
		Assert.True (done ());
	}

	public static void Near (Vector3 expected, Vector3 actual, float within = 0.05f) {
		Assert.True (Vector3.Distance (expected, actual) < within, expected + " expected, was " + actual);
	}
}
