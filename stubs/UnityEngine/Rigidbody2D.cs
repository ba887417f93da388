// Stand-in for the Unity engine (UnityEngine.Rigidbody2D): a body that is not kinematic falls under gravity times gravityScale.
namespace UnityEngine {
	public class Rigidbody2D : Component {
		public bool isKinematic;
		public float gravityScale = 1f;
		internal float fallSpeed;
	}
}
