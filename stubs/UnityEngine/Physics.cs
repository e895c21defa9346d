// Stand-in for the Unity engine's physics: box colliders, trigger overlaps and Raycast.
using System;

namespace UnityEngine {
	/// <summary>An axis-aligned box around its object's position.</summary>
	public class Collider : Component {
		public Vector3 size = Vector3.one;

		internal bool Overlaps (Collider o) {
			Vector3 a = transform.position, b = o.transform.position;
			return Math.Abs (a.x - b.x) * 2 < size.x + o.size.x && Math.Abs (a.y - b.y) * 2 < size.y + o.size.y && Math.Abs (a.z - b.z) * 2 < size.z + o.size.z;
		}

		// Where the ray enters the box, or -1; a ray that starts inside does not hit it.
		internal float Entry (Ray r) {
			Vector3 c = transform.position;
			float[] o = { r.origin.x, r.origin.y, r.origin.z }, d = { r.direction.x, r.direction.y, r.direction.z };
			float[] lo = { c.x - size.x / 2, c.y - size.y / 2, c.z - size.z / 2 }, hi = { c.x + size.x / 2, c.y + size.y / 2, c.z + size.z / 2 };
			float tin = float.NegativeInfinity, tout = float.PositiveInfinity;
			for (int i = 0; i < 3; i++) {
				if (Math.Abs (d[i]) < 1e-9f) {
					if (o[i] <= lo[i] || o[i] >= hi[i]) return -1;
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				tin = Math.Max (tin, Math.Min (t1, t2));
				tout = Math.Min (tout, Math.Max (t1, t2));
			}
			return tin > 0 && tin <= tout ? tin : -1;
		}
	}

	public class Rigidbody : Component { }

	public static class Physics {
		/// <summary>The nearest active collider that the ray meets within maxDistance.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit { distance = float.PositiveInfinity };
			foreach (var c in Engine.ActiveColliders ()) {
				float t = c.Entry (ray);
				if (t >= 0 && t <= maxDistance && t < hitInfo.distance) hitInfo = new RaycastHit { collider = c, distance = t };
			}
			return hitInfo.collider != null;
		}
	}
}
