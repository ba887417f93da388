// Stand-in for the Unity engine (UnityEngine.Debug): the log goes to the console.
using System;

namespace UnityEngine {
	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}
}
