// Stand-in for the Unity engine (UnityEngine.Component): not the engine itself, only what the game's scripts call.
namespace UnityEngine {
	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		internal override bool IsDestroyed { get { return destroyed || gameObject is null || gameObject.destroyed; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		internal virtual Component Clone () {
			return (Component)MemberwiseClone ();
		}
	}
}
