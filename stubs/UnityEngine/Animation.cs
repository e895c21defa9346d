// Stand-in for the Unity engine's Animator: it keeps parameters and the state that the host plays,
// and calls the state machine behaviours that the host ties to a state.
using System.Collections.Generic;

namespace UnityEngine {
	public struct AnimatorStateInfo {
		public int fullPathHash;
	}

	public class StateMachineBehaviour : Object {
		public virtual void OnStateEnter (Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateUpdate (Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
	}

	public class Animator : Behaviour {
		readonly Dictionary<string, object> parameters = new Dictionary<string, object> ();
		readonly List<(int state, StateMachineBehaviour behaviour)> behaviours = new List<(int, StateMachineBehaviour)> ();
		int state;
		bool entered;

		public void SetBool (string name, bool value) { parameters[name] = value; }
		public bool GetBool (string name) { return parameters.TryGetValue (name, out var v) && v is bool b && b; }
		public void SetFloat (string name, float value) { parameters[name] = value; }
		public float GetFloat (string name) { return parameters.TryGetValue (name, out var v) && v is float f ? f : 0f; }
		public void SetTrigger (string name) { parameters[name] = true; }

		/// <summary>The host puts the animator in a state, by its full path ("Base Layer.Name").</summary>
		public void Play (string stateName) {
			state = StringToHash (stateName);
			entered = false;
		}

		/// <summary>The host ties a behaviour to a state, as the controller would.</summary>
		public void AddBehaviour (string stateName, StateMachineBehaviour behaviour) { behaviours.Add ((StringToHash (stateName), behaviour)); }

		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex) { return new AnimatorStateInfo { fullPathHash = state }; }

		/// <summary>FNV-1a of the name: the same in every run.</summary>
		public static int StringToHash (string name) {
			uint h = 2166136261;
			foreach (char c in name) {
				h = (h ^ c) * 16777619;
			}
			return (int)h;
		}

		internal void Tick () {
			var info = GetCurrentAnimatorStateInfo (0);
			foreach (var (s, b) in behaviours.ToArray ()) {
				if (s != state) continue;
				if (!entered) b.OnStateEnter (this, info, 0);
				b.OnStateUpdate (this, info, 0);
			}
			entered = true;
		}
	}
}
