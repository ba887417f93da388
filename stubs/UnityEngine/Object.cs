// Stand-in for the Unity engine (UnityEngine.Object): not the engine itself, only what the game's scripts call.
namespace UnityEngine {
	public class Object {
		public string name { get; set; }
		internal bool destroyed;

		internal virtual bool IsDestroyed { get { return destroyed; } }

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator == (Object a, Object b) {
			bool aNull = a is null || a.IsDestroyed;
			bool bNull = b is null || b.IsDestroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals (object other) {
			return ReferenceEquals (this, other);
		}

		public override int GetHashCode () {
			return base.GetHashCode ();
		}

		/// <summary>
		/// Only a GameObject can be cloned here; Unity also takes a component, cloning its
		/// GameObject and returning the copy's component.
		/// </summary>
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			GameObject copy = Copy ((GameObject)(Object)original, null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			if (copy.activeInHierarchy) {
				Engine.Activate (copy, true);
			}
			return (T)(Object)copy;
		}

		// Copies the object, its components (field values copied) and its children, without waking them.
		static GameObject Copy (GameObject original, Transform parent) {
			GameObject copy = new GameObject (original.name);
			copy.tag = original.tag;
			copy.active = original.active;
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.eulerAngles = original.transform.eulerAngles;
			copy.transform.localScale = original.transform.localScale;
			foreach (Component component in original.components) {
				if (!(component is Transform)) {
					// Copied fields still point into the original's hierarchy; Unity points them
					// at the matching copies.
					Component clone = component.Clone ();
					clone.gameObject = copy;
					copy.components.Add (clone);
				}
			}
			foreach (Transform child in original.transform.children) {
				Copy (child.gameObject, copy.transform);
			}
			return copy;
		}

		public static void Destroy (Object obj) {
			Destroy (obj, 0f);
		}

		public static void Destroy (Object obj, float t) {
			Engine.destroys.Add ((obj, Engine.clock + t));
		}

		public static void DontDestroyOnLoad (Object target) {
			((GameObject)target).kept = true;
		}
	}
}
