// Stand-in for the Unity engine: the frame loop, time, physics overlaps and scene loading that the
// host (example/) drives. Unity has no such entry point; the host calls Engine.Run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	public static class Engine {
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo> ();
		internal static int frameCount;
		internal static int? pendingScene;

		/// <summary>Runs frames of 0.02 s of real time each.</summary>
		public static void Run (int frames = 1) {
			for (int f = 0; f < frames; f++) {
				frameCount++;
				Time.real += 0.02;
				Time.scaled += Time.deltaTime;
				// Awake waits for the next Run frame, and Start follows in that same frame. Unity
				// calls Awake as soon as an active object gets the component.
				foreach (var b in Behaviours ().Where (b => !b.awoken && b.gameObject.activeInHierarchy)) {
					b.awoken = true;
					Send (b, "Awake");
				}
				foreach (var b in Behaviours ().Where (b => b.awoken && !b.started && b.Live)) {
					b.started = true;
					Send (b, "Start");
				}
				if (Time.timeScale > 0) {
					// FixedUpdate runs once per frame while timeScale is above zero. Unity runs it
					// as often as scaled time fills its fixed step, which can be none or several
					// times per frame.
					SendAll ("FixedUpdate");
					PhysicsStep ();
				}
				SendAll ("Update");
				foreach (var a in Components<Animator> ().Where (a => a.Live)) a.Tick ();
				foreach (var c in coroutines.ToList ()) {
					// A coroutine whose owner is inactive is only skipped here and resumes once
					// the owner is active again. Unity stops it when the object is deactivated.
					if (!c.done && c.owner.gameObject.activeInHierarchy && c.frame < frameCount && Time.scaled + 1e-6 >= c.resumeAt) Step (c);
				}
				coroutines.RemoveAll (c => c.done);
				SendAll ("LateUpdate");
				if (pendingScene.HasValue) Load (pendingScene.Value);
			}
		}

		static IEnumerable<T> Components<T> () { return objects.SelectMany (o => o.components).OfType<T> ().ToList (); }
		static IEnumerable<MonoBehaviour> Behaviours () { return Components<MonoBehaviour> (); }

		static void SendAll (string message) {
			foreach (var b in Behaviours ().Where (b => b.started && b.Live)) Send (b, message);
		}

		static void Send (MonoBehaviour b, string message, params object[] args) {
			var key = (b.GetType (), message);
			if (!messages.TryGetValue (key, out var m)) {
				messages[key] = m = b.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			}
			m?.Invoke (b, args);
		}

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine, string name) {
			var c = new Coroutine { owner = owner, routine = routine, name = name };
			coroutines.Add (c);
			Step (c);
			return c;
		}

		internal static void StopCoroutines (Predicate<Coroutine> which) {
			foreach (var c in coroutines.Where (c => which (c))) c.done = true;
		}

		static void Step (Coroutine c) {
			if (!c.routine.MoveNext ()) {
				c.done = true;
				return;
			}
			c.frame = frameCount;
			c.resumeAt = c.routine.Current is WaitForSeconds w ? Time.scaled + w.seconds : 0;
		}

		internal static List<Collider> ActiveColliders () { return Components<Collider> ().Where (c => c.gameObject.activeInHierarchy).ToList (); }

		// Pairs of colliders that begin to overlap get OnTriggerEnter, pairs that part get OnTriggerExit.
		static void PhysicsStep () {
			var cols = ActiveColliders ();
			var now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < cols.Count; i++) {
				for (int j = i + 1; j < cols.Count; j++) {
					// Any two overlapping active colliders count here, with no trigger flag or
					// rigidbody needed, unlike Unity.
					if (cols[i].Overlaps (cols[j])) now.Add ((cols[i], cols[j]));
				}
			}
			foreach (var p in now.Where (p => !touching.Contains (p)).ToList ()) Trigger ("OnTriggerEnter", p);
			foreach (var p in touching.Where (p => !now.Contains (p) && cols.Contains (p.Item1) && cols.Contains (p.Item2)).ToList ()) Trigger ("OnTriggerExit", p);
			touching = now;
		}

		static void Trigger (string message, (Collider a, Collider b) p) {
			Notify (p.a, message, p.b);
			Notify (p.b, message, p.a);
		}

		static void Notify (Collider self, string message, Collider other) {
			foreach (var s in self.gameObject.components.OfType<MonoBehaviour> ().Where (s => s.Live).ToList ()) Send (s, message, other);
		}

		// Every object of the old scene goes, then the host builds the new one.
		static void Load (int index) {
			pendingScene = null;
			foreach (var o in objects) {
				o.destroyed = true;
				foreach (var c in o.components) c.destroyed = true;
			}
			objects.Clear ();
			coroutines.Clear ();
			touching.Clear ();
			SceneManager.active = index;
			SceneManager.buildList[index].build ();
		}
	}

	public static class Time {
		internal static double scaled, real;
		public static float timeScale = 1f;
		public static float deltaTime => 0.02f * timeScale;
		public static float fixedDeltaTime => 0.02f;
		public static float time => (float)scaled;
	}
}

namespace UnityEngine.SceneManagement {
	public struct Scene {
		public int buildIndex;
		public string name;
	}

	public static class SceneManager {
		internal static readonly Dictionary<int, (string name, Action build)> buildList = new Dictionary<int, (string, Action)> ();
		internal static int active = -1;

		/// <summary>The host's build list: the scene's index, its name and the code that builds it.</summary>
		public static void AddScene (int index, string name, Action build) { buildList[index] = (name, build); }

		public static Scene GetActiveScene () {
			return new Scene { buildIndex = active, name = active < 0 ? "" : buildList[active].name };
		}

		/// <summary>The load happens at the end of the frame.</summary>
		public static void LoadScene (int index) {
			if (!buildList.ContainsKey (index)) throw new ArgumentException ("Scene " + index + " is not in the build list");
			Engine.pendingScene = index;
		}

		public static void LoadScene (string name) { LoadScene (buildList.First (s => s.Value.name == name).Key); }
	}
}
