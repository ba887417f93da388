// Stand-in for the Unity engine (UnityEngine.SpriteRenderer): nothing is drawn; colour, visibility and order are kept.
namespace UnityEngine {
	public class SpriteRenderer : Component {
		public Color color = new Color (1f, 1f, 1f, 1f);
		public bool enabled = true;
		public int sortingOrder;
	}
}
