// Stand-in for the Unity engine (UnityEngine.UI.Image): nothing is drawn; fillAmount stays within 0..1.
namespace UnityEngine.UI {
	public class Image : Behaviour {
		float fill = 1f;

		public float fillAmount {
			get { return fill; }
			set { fill = value < 0f ? 0f : value > 1f ? 1f : value; }
		}
	}
}
