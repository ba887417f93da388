// Stand-in for the Unity engine (UnityEngine.WaitForSeconds): a coroutine that yields it resumes after that much scaled time.
namespace UnityEngine {
	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}
}
