// Stand-in for the Unity engine (UnityEngine.Input): the pointer that the Engine class moves.
namespace UnityEngine {
	public static class Input {
		public static Vector3 mousePosition { get; internal set; }
	}
}
