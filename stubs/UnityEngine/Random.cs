// Stand-in for the Unity engine (UnityEngine.Random).
namespace UnityEngine {
	public static class Random {
		static System.Random generator = new System.Random ();

		public static void InitState (int seed) {
			generator = new System.Random (seed);
		}

		// The upper bound is left out.
		public static int Range (int min, int max) {
			return min < max ? generator.Next (min, max) : min;
		}
	}
}
