// Stand-in for the Unity engine (UnityEngine.CircleCollider2D): a circle around its object's position; the Engine class tests overlaps and pointer hits.
namespace UnityEngine {
	public class CircleCollider2D : Collider2D {
		public float radius = 0.5f;
	}
}
