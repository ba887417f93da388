// Stand-in for the Unity engine (UnityEngine.Application): levels are loaded by the Engine class at the end of the frame;
// quitting and opening a page only print what was asked.
using System;

namespace UnityEngine {
	public static class Application {
		public static string loadedLevelName { get; internal set; } = "";

		public static void LoadLevel (string name) {
			Engine.pendingLevel = name;
		}

		public static void Quit () {
			Console.WriteLine ("Application.Quit");
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("Application.OpenURL " + url);
		}
	}
}
