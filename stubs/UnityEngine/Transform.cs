// Stand-in for the Unity engine's Transform: position and rotation, local and world (no scale).
namespace UnityEngine {
	public class Transform : Component {
		/// <summary>
		/// Assigning this field keeps local values, so the world pose moves; Unity's parent setter
		/// keeps the world pose instead.
		/// </summary>
		public Transform parent;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Vector3 position {
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse (parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation {
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse (parent.rotation) * value;
		}

		public Vector3 forward => rotation * Vector3.forward;

		/// <summary>Moves along the transform's own axes.</summary>
		public void Translate (Vector3 translation) { position += rotation * translation; }
		public void Rotate (float xAngle, float yAngle, float zAngle) { localRotation = localRotation * Quaternion.Euler (xAngle, yAngle, zAngle); }
		public void LookAt (Transform target) { rotation = Quaternion.LookRotation (target.position - position); }

		public void RotateAround (Vector3 point, Vector3 axis, float angle) {
			var q = Quaternion.AngleAxis (angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
	}
}
