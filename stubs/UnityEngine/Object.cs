// Stand-in for the Unity engine: objects, components and behaviours, written from the project's calls.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name { get; set; }
		internal bool destroyed;

		// A destroyed object counts as null, as the scripts' `if (source)` expects.
		public static implicit operator bool (Object o) { return !ReferenceEquals (o, null) && !o.destroyed; }
		public static bool operator == (Object a, Object b) { return a ? ReferenceEquals (a, b) : !b; }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return ReferenceEquals (this, o); }
		public override int GetHashCode () { return base.GetHashCode (); }
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		public string tag { get; set; } = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject (string name = "GameObject") {
			this.name = name;
			Engine.objects.Add (this);
			transform = AddComponent<Transform> ();
		}

		public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive (bool value) { activeSelf = value; }

		public T AddComponent<T> () where T : Component, new () {
			var c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () {
			foreach (var c in components) {
				if (c is T t) return t;
			}
			return default;
		}

		public static GameObject Find (string name) { return Engine.objects.Find (o => o.name == name && o.activeInHierarchy); }
		/// <summary>
		/// A tag that no object uses gives null here. Unity throws when the tag is not defined in
		/// its tag manager.
		/// </summary>
		public static GameObject FindWithTag (string tag) { return Engine.objects.Find (o => o.tag == tag && o.activeInHierarchy); }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public bool CompareTag (string tag) { return gameObject.tag == tag; }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }

		public T GetComponentInParent<T> () {
			for (var t = transform; t != null; t = t.parent) {
				var c = t.gameObject.GetComponent<T> ();
				if (c != null) return c;
			}
			return default;
		}
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
		internal bool Live => enabled && !destroyed && gameObject.activeInHierarchy;
	}

	public class Coroutine {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string name;
		internal double resumeAt;
		internal int frame;
		internal bool done;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public Coroutine StartCoroutine (IEnumerator routine) { return Engine.StartCoroutine (this, routine, null); }

		public Coroutine StartCoroutine (string methodName) {
			var m = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return Engine.StartCoroutine (this, (IEnumerator)m.Invoke (this, null), methodName);
		}

		public void StopCoroutine (string methodName) { Engine.StopCoroutines (c => c.owner == this && c.name == methodName); }
		public void StopCoroutine (IEnumerator routine) { Engine.StopCoroutines (c => c.owner == this && c.routine == routine); }
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	[System.AttributeUsage (System.AttributeTargets.Field)]
	public class SerializeField : System.Attribute { }

	[System.AttributeUsage (System.AttributeTargets.Class)]
	public class RequireComponent : System.Attribute {
		/// <summary>
		/// The type is ignored, so AddComponent adds no required component here, unlike Unity,
		/// which adds it.
		/// </summary>
		public RequireComponent (System.Type type) { }
	}
}
