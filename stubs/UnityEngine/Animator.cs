// Stand-in for the Unity engine (UnityEngine.Animator): nothing is animated; the triggers it was given are kept so a run can see them.
using System.Collections.Generic;

namespace UnityEngine {
	public class Animator : Behaviour {
		public List<string> triggers = new List<string> ();

		public void SetTrigger (string name) {
			triggers.Add (name);
		}
	}
}
