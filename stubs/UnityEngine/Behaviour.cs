// Stand-in for the Unity engine (UnityEngine.Behaviour): a component that can be switched on and off.
namespace UnityEngine {
	public class Behaviour : Component {
		bool isEnabled = true;

		public bool enabled {
			get { return isEnabled; }
			set {
				if (isEnabled == value) {
					return;
				}
				isEnabled = value;
				if (this is MonoBehaviour behaviour && gameObject.activeInHierarchy) {
					if (value) {
						Engine.Wake (behaviour);
					} else {
						Engine.Call (behaviour, "OnDisable");
					}
				}
			}
		}
	}
}
