// Stand-in for the Unity engine (UnityEngine.Collider2D).
namespace UnityEngine {
	public class Collider2D : Behaviour {
	}
}
