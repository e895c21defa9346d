// Stand-in for the Unity engine's audio, particles, cameras and lights: no sound and no picture,
// only the state that the scripts read back.
using System;
using System.IO;

namespace UnityEngine {
	public class AudioClip : Object {
		public float length;
	}

	public static class Resources {
		/// <summary>A clip named path, when a WAV file of that name is in the Resources folder beside the program.</summary>
		public static Object Load (string path) {
			var dir = Path.Combine (AppContext.BaseDirectory, "Resources");
			if (!Directory.Exists (dir)) return null;
			foreach (var file in Directory.GetFiles (dir, "*.wav")) {
				if (Path.GetFileNameWithoutExtension (file) != path) continue;
				var head = File.ReadAllBytes (file);
				// The canonical WAV header: bytes per second at 28, the data's size at 40.
				return new AudioClip { name = path, length = BitConverter.ToInt32 (head, 40) / (float)BitConverter.ToInt32 (head, 28) };
			}
			return null;
		}
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1f;
		public bool loop, playOnAwake = true;
		double until = -1;

		/// <summary>From Play until a clip that does not loop has played its length (real time).</summary>
		public bool isPlaying => until > Time.real;
		public void Play () { PlayDelayed (0f); }
		public void PlayDelayed (float delay) { until = !clip ? -1 : loop ? double.MaxValue : Time.real + delay + clip.length; }
		public void PlayOneShot (AudioClip oneShot) { if (oneShot) until = Math.Max (until, Time.real + oneShot.length); }
		public void Stop () { until = -1; }
	}

	public class ParticleSystem : Component {
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class Camera : Behaviour {
		public float fieldOfView = 60f;

		/// <summary>The enabled camera on the active object tagged "MainCamera".</summary>
		public static Camera main {
			get {
				foreach (var o in Engine.objects) {
					var cam = o.tag == "MainCamera" && o.activeInHierarchy ? o.GetComponent<Camera> () : null;
					if (cam && cam.enabled) return cam;
				}
				return null;
			}
		}
	}

	public class Light : Behaviour { }
}
