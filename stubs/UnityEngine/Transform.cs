// Stand-in for the Unity engine (UnityEngine.Transform): positions without rendering. A child's position is
// its parent's plus its localPosition; the parents' rotation and scale are not applied.
using System.Collections.Generic;

namespace UnityEngine {
	public class Transform : Component {
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 eulerAngles;
		public Vector3 localScale = new Vector3 (1f, 1f, 1f);

		public Vector3 position {
			get { return parentTransform is null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform is null ? value : value - parentTransform.position; }
		}

		public Transform parent {
			get { return parentTransform; }
			set { SetParent (value); }
		}

		public void SetParent (Transform newParent) {
			Vector3 world = position;
			if (!(parentTransform is null)) {
				parentTransform.children.Remove (this);
			}
			parentTransform = newParent;
			if (!(newParent is null)) {
				newParent.children.Add (this);
			}
			position = world;
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index) {
			return children [index];
		}
	}
}
