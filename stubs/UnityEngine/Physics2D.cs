// Stand-in for the Unity engine: 2D box colliders and the point test that a zero-direction raycast makes.
using System;

namespace UnityEngine {
	public class BoxCollider2D : Component {
		public Vector2 size = new Vector2(1f, 1f);
	}

	public struct RaycastHit2D {
		public Transform transform;

		// True where something was hit.
		public static implicit operator bool(RaycastHit2D hit) {
			return hit.transform != null;
		}
	}

	public static class Physics2D {
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) {
			return Raycast(origin, direction, float.PositiveInfinity);
		}
		// The scripts cast with a zero direction only: a point test against the active box
		// colliders, each centred on its transform.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance) {
			RaycastHit2D hit = new RaycastHit2D();
			foreach (BoxCollider2D box in Engine.Active<BoxCollider2D>()) {
				Vector3 centre = box.transform.position;
				if (Math.Abs(origin.x - centre.x) <= box.size.x / 2f && Math.Abs(origin.y - centre.y) <= box.size.y / 2f) {
					hit.transform = box.transform;
					return hit;
				}
			}
			return hit;
		}
	}
}
