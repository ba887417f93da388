// Stand-in for the Unity engine (UnityEngine.AudioSource): no sound is output; it keeps what it plays.
namespace UnityEngine {
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = clip != null;
		}

		public void Stop () {
			isPlaying = false;
		}
	}
}
