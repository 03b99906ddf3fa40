// Stand-in for the Unity engine (Unity 4 API), which can't be had here: the player loop, input,
// physics and the engine's static helpers, with only the members that src/ calls and that the
// example host needs to drive it. Nothing is drawn or heard; a sound played is a line of output.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	/// <summary>
	/// The player loop: the scene's objects and the frames the host runs.
	/// </summary>
	public static class Engine {
		/// <summary>
		/// The scene's objects, oldest first; a prefab is an object taken out of it.
		/// </summary>
		public static readonly List<GameObject> objects = new List<GameObject> ();
		/// <summary>
		/// Builds the objects of the named scene; the host sets it.
		/// </summary>
		public static Action<string> builder;
		internal static readonly List<GameObject> doomed = new List<GameObject> ();
		internal static string nextLevel;
		private static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)> ();

		/// <summary>
		/// Empties the scene, with OnDestroy to its scripts, builds the named one and starts its
		/// scripts, as Application.LoadLevel does at the end of a frame.
		/// </summary>
		public static void Load (string level) {
				foreach (GameObject go in objects.ToArray ()) {
						Send (go, "OnDestroy");
				}
				objects.Clear ();
				doomed.Clear ();
				touching.Clear ();
				nextLevel = null;
				Console.WriteLine ("level " + level);
				builder (level);
				foreach (GameObject go in objects.ToArray ()) {
						Send (go, "Start");
				}
		}

		/// <summary>
		/// Runs one frame of Time.deltaTime, with mouse button 0 pressed in it or not: Start where
		/// it has not run, FixedUpdate, gravity and triggers, Update, then the destroys (with
		/// OnDestroy) and the level load asked for in the frame.
		/// </summary>
		public static void Frame (bool pressed) {
				Input.pressed = pressed;
				GameObject[] live = objects.ToArray ();
				foreach (GameObject go in live) {
						Send (go, "Start");
				}
				foreach (GameObject go in live) {
						Send (go, "FixedUpdate");
				}
				Step ();
				foreach (GameObject go in live) {
						Send (go, "Update");
				}
				foreach (GameObject go in doomed) {
						Send (go, "OnDestroy");
						objects.Remove (go);
				}
				doomed.Clear ();
				if (nextLevel != null) {
						Load (nextLevel);
				}
		}

		/// <summary>
		/// Calls the named method, public or not, on each script of the object; Start only once.
		/// </summary>
		private static void Send (GameObject go, string message, params object[] args) {
				foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour> ()) {
						if (message == "Start") {
								if (script.started) {
										continue;
								}
								script.started = true;
						}
						MethodInfo method = script.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
						if (method != null) {
								method.Invoke (script, BindingFlags.DoNotWrapExceptions, null, args, null);
						}
				}
		}

		/// <summary>
		/// Moves each body under gravity, then sends OnTriggerEnter2D to both objects of each pair
		/// of enabled colliders that began to overlap.
		/// </summary>
		private static void Step () {
				List<Collider2D> colliders = new List<Collider2D> ();
				foreach (GameObject go in objects) {
						Rigidbody2D body = go.GetComponent<Rigidbody2D> ();
						if (body != null) {
								body.velocity -= 9.81f * body.gravityScale * Time.deltaTime;
								go.transform.position.y += body.velocity * Time.deltaTime;
						}
						if (go.collider2D != null && go.collider2D.enabled) {
								colliders.Add (go.collider2D);
						}
				}
				HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)> ();
				for (int i = 0; i < colliders.Count; i++) {
						for (int j = i + 1; j < colliders.Count; j++) {
								Collider2D a = colliders [i], b = colliders [j];
								if (a.Overlaps (b) && now.Add ((a, b)) && !touching.Contains ((a, b))) {
										Send (a.gameObject, "OnTriggerEnter2D", b);
										Send (b.gameObject, "OnTriggerEnter2D", a);
								}
						}
				}
				touching = now;
		}
	}

	public static class Application {
		/// <summary>
		/// The scene is emptied and the named one built at the end of this frame.
		/// </summary>
		public static void LoadLevel (string name) {
				Engine.nextLevel = name;
		}
	}

	public static class Input {
		/// <summary>
		/// The pointer in screen pixels, as the host sets it.
		/// </summary>
		public static Vector3 mousePosition;
		internal static bool pressed;

		public static bool GetMouseButtonDown (int button) {
				return button == 0 && pressed;
		}
	}

	public static class Physics2D {
		/// <summary>
		/// The newest object with an enabled collider under the point; the direction is not used.
		/// </summary>
		public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction) {
				for (int i = Engine.objects.Count - 1; i >= 0; i--) {
						Collider2D collider = Engine.objects [i].collider2D;
						if (collider != null && collider.enabled && collider.OverlapPoint (origin)) {
								return new RaycastHit2D { transform = collider.transform };
						}
				}
				return new RaycastHit2D ();
		}
	}

	public struct RaycastHit2D {
		public Transform transform;

		public static implicit operator bool (RaycastHit2D hit) {
				return hit.transform != null;
		}
	}

	/// <summary>
	/// An 800x480 screen.
	/// </summary>
	public static class Screen {
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
	}

	public static class Time {
		public static float deltaTime { get { return 0.02f; } }
	}

	/// <summary>
	/// Saved keys, in memory only.
	/// </summary>
	public static class PlayerPrefs {
		public static readonly SortedDictionary<string, object> saved = new SortedDictionary<string, object> ();

		public static int GetInt (string key) {
				object value;
				return saved.TryGetValue (key, out value) && value is int ? (int)value : 0;
		}

		public static string GetString (string key) {
				object value;
				return saved.TryGetValue (key, out value) && value is string ? (string)value : "";
		}

		public static void SetInt (string key, int value) {
				saved [key] = value;
		}

		public static void SetString (string key, string value) {
				saved [key] = value;
		}

		public static void DeleteAll () {
				saved.Clear ();
		}
	}

	public static class Debug {
		public static void Log (object message) {
				Console.WriteLine (message);
		}
	}

	public static class Random {
		private static readonly System.Random random = new System.Random ();

		/// <summary>
		/// A whole number from min up to, not including, max.
		/// </summary>
		public static int Range (int min, int max) {
				return random.Next (min, max);
		}
	}

	public static class Mathf {
		public static float Clamp (float value, float min, float max) {
				return Math.Max (min, Math.Min (max, value));
		}
	}
}
