// Stand-in for the Unity engine (UnityEngine.GameObject): not the engine itself, only what the game's scripts call.
using System.Collections.Generic;

namespace UnityEngine {
	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		internal bool active = true;
		internal bool kept;
		/// <summary>
		/// Any string is taken as a tag here; Unity throws when a tag that is not defined is set.
		/// </summary>
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject (string name) {
			this.name = name;
			transform = new Transform ();
			transform.gameObject = this;
			components.Add (transform);
			Engine.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			CheckAlive ();
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy) {
				Engine.Activate (this, !was);
			}
		}

		public T AddComponent<T> () where T : Component, new() {
			CheckAlive ();
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			if (component is MonoBehaviour behaviour && activeInHierarchy) {
				Engine.Wake (behaviour);
			}
			return component;
		}

		public T GetComponent<T> () {
			foreach (Component component in components) {
				if (component is T found) {
					return found;
				}
			}
			return default (T);
		}

		public T GetComponentInParent<T> () {
			T found = GetComponent<T> ();
			if (found == null && transform.parent != null) {
				found = transform.parent.gameObject.GetComponentInParent<T> ();
			}
			return found;
		}

		/// <summary>
		/// Only whole names match here; Unity also takes a path with slashes.
		/// </summary>
		public static GameObject Find (string name) {
			return Engine.objects.Find (o => o.name == name && o.activeInHierarchy);
		}

		void CheckAlive () {
			if (destroyed) {
				throw new MissingReferenceException ("The object of type 'GameObject' has been destroyed but you are still trying to access it.");
			}
		}
	}
}
