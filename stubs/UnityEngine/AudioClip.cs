// Stand-in for the Unity engine (UnityEngine.AudioClip): a named clip with no sound data.
namespace UnityEngine {
	public class AudioClip : Object {
	}
}
