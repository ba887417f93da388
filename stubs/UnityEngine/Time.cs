// Stand-in for the Unity engine (UnityEngine.Time): the Engine class advances it frame by frame.
namespace UnityEngine {
	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1f;
	}
}
