// Stand-in for the Unity engine (UnityEngine.Camera): an orthographic camera on a 1280x720 screen; nothing is rendered.
namespace UnityEngine {
	public class Camera : Behaviour {
		/// <summary>
		/// The screen is fixed at 1280 by 720 here, where Unity converts with the real screen size.
		/// </summary>
		const float ScreenWidth = 1280f;
		const float ScreenHeight = 720f;
		public float orthographicSize = 5f;

		public static Camera main {
			get {
				foreach (GameObject o in Engine.objects) {
					Camera camera = o.GetComponent<Camera> ();
					if (o.tag == "MainCamera" && o.activeInHierarchy && camera != null && camera.enabled) {
						return camera;
					}
				}
				return null;
			}
		}

		float UnitsPerPixel { get { return 2f * orthographicSize / ScreenHeight; } }

		public Vector3 ScreenToWorldPoint (Vector3 position) {
			Vector3 eye = transform.position;
			return new Vector3 (eye.x + (position.x - ScreenWidth / 2f) * UnitsPerPixel,
				eye.y + (position.y - ScreenHeight / 2f) * UnitsPerPixel, eye.z + position.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 position) {
			Vector3 eye = transform.position;
			return new Vector3 ((position.x - eye.x) / UnitsPerPixel + ScreenWidth / 2f,
				(position.y - eye.y) / UnitsPerPixel + ScreenHeight / 2f, position.z - eye.z);
		}
	}
}
