// Stand-in for the Unity engine (UnityEngine.MonoBehaviour): the Engine class sends it its messages.
using System.Collections;

namespace UnityEngine {
	public class MonoBehaviour : Behaviour {
		internal bool awoken;
		internal bool started;

		public void StartCoroutine (IEnumerator routine) {
			Engine.StartRoutine (this, routine);
		}

		internal override Component Clone () {
			MonoBehaviour copy = (MonoBehaviour)base.Clone ();
			copy.awoken = false;
			copy.started = false;
			return copy;
		}
	}
}
