// Stand-in for the Unity engine: the player loop that the Unity player runs, for the example and the tests.
// Frame() sends the scripts' messages, resumes coroutines, lets bodies fall, meets colliders, moves the pointer,
// destroys what is due and loads a pending level.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		const float Gravity = 9.81f;
		const float Epsilon = 1e-4f;
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<(Object target, double due)> destroys = new List<(Object, double)> ();
		internal static string pendingLevel;
		internal static double clock;
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly HashSet<(CircleCollider2D, CircleCollider2D)> touching = new HashSet<(CircleCollider2D, CircleCollider2D)> ();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		static int frameCount;
		static bool pressed, released, held;
		static GameObject pointerTarget;

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double resumeAt;
			public int frame;
			public bool done;
		}

		/// <summary>
		/// Unity sends trigger and mouse events before Update and coroutines in each frame; here
		/// they come after them.
		/// </summary>
		public static void Frame (float dt = 0.02f) {
			frameCount++;
			Time.deltaTime = dt * Time.timeScale;
			clock += Time.deltaTime;
			Time.time = (float)clock;
			foreach (MonoBehaviour behaviour in Running ()) {
				if (!behaviour.started && Runs (behaviour)) {
					behaviour.started = true;
					Call (behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in Running ()) {
				if (behaviour.started && Runs (behaviour)) {
					Call (behaviour, "Update");
				}
			}
			foreach (Routine routine in routines.ToArray ()) {
				if (!routine.done && routine.frame < frameCount && clock + Epsilon >= routine.resumeAt) {
					Step (routine);
				}
			}
			Fall ();
			MeetColliders ();
			MovePointer ();
			DestroyDue ();
			LoadPendingLevel ();
		}

		public static void Run (float seconds) {
			for (int i = (int)Math.Round (seconds / 0.02f); i > 0; i--) {
				Frame ();
			}
		}

		public static void Press (Vector3 worldPoint) {
			Move (worldPoint);
			pressed = held = true;
		}

		public static void Move (Vector3 worldPoint) {
			Input.mousePosition = Camera.main.WorldToScreenPoint (worldPoint);
		}

		public static void Release () {
			released = true;
			held = false;
		}

		public static void Reset () {
			foreach (GameObject o in objects) {
				o.destroyed = true;
			}
			objects.Clear ();
			destroys.Clear ();
			routines.Clear ();
			touching.Clear ();
			PlayerPrefs.DeleteAll ();
			pendingLevel = null;
			Application.loadedLevelName = "";
			clock = 0;
			frameCount = 0;
			Time.time = Time.deltaTime = 0f;
			Time.timeScale = 1f;
			Input.mousePosition = new Vector3 ();
			pressed = released = held = false;
			pointerTarget = null;
		}

		internal static void Activate (GameObject o, bool on) {
			foreach (Component component in o.components.ToArray ()) {
				if (component is MonoBehaviour behaviour) {
					if (on) {
						Wake (behaviour);
					} else {
						routines.RemoveAll (r => Stop (r, behaviour));
						if (behaviour.enabled) {
							Call (behaviour, "OnDisable");
						}
					}
				}
			}
			foreach (Transform child in o.transform.children.ToArray ()) {
				if (child.gameObject.activeSelf) {
					Activate (child.gameObject, on);
				}
			}
		}

		internal static void Wake (MonoBehaviour behaviour) {
			if (!behaviour.awoken) {
				behaviour.awoken = true;
				Call (behaviour, "Awake");
			}
			if (behaviour.enabled && !behaviour.IsDestroyed) {
				Call (behaviour, "OnEnable");
			}
		}

		// Finds the message on the class or its base classes, public or not, and logs what it throws, as Unity does.
		internal static void Call (MonoBehaviour behaviour, string message, object argument = null) {
			MethodInfo method;
			Type type = behaviour.GetType ();
			if (!methods.TryGetValue ((type, message), out method)) {
				for (Type t = type; method == null && t != typeof (MonoBehaviour); t = t.BaseType) {
					method = t.GetMethod (message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				}
				methods [(type, message)] = method;
			}
			if (method != null) {
				try {
					method.Invoke (behaviour, method.GetParameters ().Length == 0 ? null : new [] { argument });
				} catch (TargetInvocationException e) {
					LogException (e.InnerException);
				}
			}
		}

		static void Send (GameObject o, string message, object argument = null) {
			foreach (Component component in o.components.ToArray ()) {
				if (component is MonoBehaviour behaviour && behaviour.enabled && o.activeInHierarchy) {
					Call (behaviour, message, argument);
				}
			}
		}

		static void LogException (Exception e) {
			Console.WriteLine (e.GetType ().Name + ": " + e.Message + Environment.NewLine + e.StackTrace);
		}

		static List<MonoBehaviour> Running () {
			List<MonoBehaviour> running = new List<MonoBehaviour> ();
			foreach (GameObject o in objects.ToArray ()) {
				foreach (Component component in o.components) {
					if (component is MonoBehaviour behaviour && Runs (behaviour)) {
						running.Add (behaviour);
					}
				}
			}
			return running;
		}

		static bool Runs (MonoBehaviour behaviour) {
			return behaviour.enabled && !behaviour.IsDestroyed && behaviour.gameObject.activeInHierarchy;
		}

		internal static void StartRoutine (MonoBehaviour owner, IEnumerator steps) {
			Routine routine = new Routine { owner = owner, steps = steps };
			routines.Add (routine);
			Step (routine);
		}

		// Runs the coroutine to its next yield: null waits a frame, WaitForSeconds that much scaled time.
		static void Step (Routine routine) {
			bool more;
			try {
				more = routine.steps.MoveNext ();
			} catch (Exception e) {
				LogException (e);
				more = false;
			}
			if (!more || routine.done) {
				routine.done = true;
				routines.Remove (routine);
				return;
			}
			WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
			routine.frame = frameCount;
			routine.resumeAt = clock + (wait == null ? 0f : wait.seconds);
		}

		static bool Stop (Routine routine, MonoBehaviour owner) {
			if (ReferenceEquals (routine.owner, owner)) {
				routine.done = true;
			}
			return routine.done;
		}

		/// <summary>
		/// Bodies here only gain speed downwards and never collide, whereas Unity's Rigidbody2D
		/// moves in fixed physics steps and is stopped by colliders.
		/// </summary>
		static void Fall () {
			foreach (GameObject o in objects.ToArray ()) {
				Rigidbody2D body = o.GetComponent<Rigidbody2D> ();
				if (body != null && !body.isKinematic && o.activeInHierarchy) {
					body.fallSpeed += Gravity * body.gravityScale * Time.deltaTime;
					o.transform.position -= new Vector3 (0f, body.fallSpeed * Time.deltaTime);
				}
			}
		}

		static List<CircleCollider2D> LiveColliders () {
			List<CircleCollider2D> live = new List<CircleCollider2D> ();
			foreach (GameObject o in objects) {
				foreach (Component component in o.components) {
					if (component is CircleCollider2D collider && collider.enabled && o.activeInHierarchy) {
						live.Add (collider);
					}
				}
			}
			return live;
		}

		static float Distance (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y).magnitude;
		}

		// As in Unity, a circle grows and shrinks with its object: its radius times the larger of |scale.x| and |scale.y|.
		static float Reach (CircleCollider2D collider) {
			Vector3 scale = collider.transform.localScale;
			return collider.radius * Math.Max (Math.Abs (scale.x), Math.Abs (scale.y));
		}

		// Sends OnTriggerEnter2D to both objects of each pair that begins to overlap; a pair that parts can meet again.
		static void MeetColliders () {
			// Unity needs a Rigidbody2D and a trigger collider for OnTriggerEnter2D; here any two
			// live circles meet, and OnTriggerExit2D is never sent.
			List<CircleCollider2D> live = LiveColliders ();
			HashSet<(CircleCollider2D, CircleCollider2D)> now = new HashSet<(CircleCollider2D, CircleCollider2D)> ();
			for (int i = 0; i < live.Count; i++) {
				for (int j = i + 1; j < live.Count; j++) {
					CircleCollider2D a = live [i], b = live [j];
					if (a.gameObject != b.gameObject && Distance (a.transform.position, b.transform.position) < Reach (a) + Reach (b)) {
						now.Add ((a, b));
					}
				}
			}
			foreach ((CircleCollider2D a, CircleCollider2D b) in now) {
				if (!touching.Contains ((a, b))) {
					Send (a.gameObject, "OnTriggerEnter2D", b);
					Send (b.gameObject, "OnTriggerEnter2D", a);
				}
			}
			touching.Clear ();
			touching.UnionWith (now);
		}

		// OnMouseDown goes to the front-most object (smallest z, then the newest) whose enabled collider holds the pointer.
		static void MovePointer () {
			if (pressed) {
				pressed = false;
				Vector3 point = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				pointerTarget = null;
				foreach (CircleCollider2D collider in LiveColliders ()) {
					Vector3 at = collider.transform.position;
					if (Distance (at, point) < Reach (collider) && (pointerTarget is null || at.z <= pointerTarget.transform.position.z)) {
						pointerTarget = collider.gameObject;
					}
				}
				if (!(pointerTarget is null)) {
					Send (pointerTarget, "OnMouseDown");
				}
			} else if (held && pointerTarget != null) {
				Send (pointerTarget, "OnMouseDrag");
			}
			if (released) {
				released = false;
				if (pointerTarget != null) {
					Send (pointerTarget, "OnMouseUp");
				}
				pointerTarget = null;
			}
		}

		static void DestroyDue () {
			// Only GameObjects are destroyed here; Destroy on a component just leaves the list,
			// where Unity would remove that component.
			foreach ((Object target, double due) in destroys.ToArray ()) {
				if (clock + Epsilon >= due) {
					destroys.Remove ((target, due));
					if (target is GameObject o) {
						DestroyNow (o);
					}
				}
			}
		}

		/// <summary>
		/// Unity sends OnDisable and OnDestroy to the scripts of a destroyed object; this sends
		/// neither.
		/// </summary>
		static void DestroyNow (GameObject o) {
			if (o.destroyed) {
				return;
			}
			foreach (Transform child in o.transform.children.ToArray ()) {
				DestroyNow (child.gameObject);
			}
			foreach (Component component in o.components) {
				if (component is MonoBehaviour behaviour) {
					routines.RemoveAll (r => Stop (r, behaviour));
				}
			}
			o.destroyed = true;
			objects.Remove (o);
			if (!(o.transform.parent is null)) {
				o.transform.parent.children.Remove (o.transform);
			}
		}

		/// <summary>
		/// Unity would build the new scene's objects; here loading only destroys root objects not
		/// kept by DontDestroyOnLoad and records the name.
		/// </summary>
		static void LoadPendingLevel () {
			if (pendingLevel == null) {
				return;
			}
			foreach (GameObject o in objects.ToArray ()) {
				if (o.transform.parent is null && !o.kept) {
					DestroyNow (o);
				}
			}
			Application.loadedLevelName = pendingLevel;
			pendingLevel = null;
		}
	}
}
