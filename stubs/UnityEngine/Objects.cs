// Stand-in for the Unity engine (Unity 4 API), which can't be had here: objects, their components
// and the value types, with only the members that src/ calls and that the example host needs.
// An object is a rectangle: transform.position is its centre and transform.localScale its size
// in world units, for its renderer's bounds and its collider alike. A Sprite is only a name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }

		/// <summary>
		/// A copy named "NAME(Clone)" at the position, with copies of the original's components and
		/// their field values, added to the scene.
		/// </summary>
		public static Object Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
				GameObject copy = new GameObject (original.name + "(Clone)");
				copy.tag = original.tag;
				copy.components.Clear ();
				foreach (Component component in original.components) {
						copy.components.Add (component.Clone (copy));
				}
				copy.transform = copy.GetComponent<Transform> ();
				copy.transform.position = position;
				return copy;
		}

		/// <summary>
		/// The object leaves the scene at the end of this frame.
		/// </summary>
		public static void Destroy (GameObject obj) {
				if (obj != null) {
						Engine.doomed.Add (obj);
				}
		}
	}

	public class Sprite : Object {
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public Transform transform;

		/// <summary>
		/// A new object in the scene, with a Transform.
		/// </summary>
		public GameObject (string name) {
				this.name = name;
				transform = AddComponent<Transform> ();
				Engine.objects.Add (this);
		}

		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D> (); } }

		public T AddComponent<T> () where T : Component, new() {
				T component = new T ();
				component.gameObject = this;
				components.Add (component);
				return component;
		}

		public T GetComponent<T> () where T : Component {
				return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () where T : Component {
				return components.OfType<T> ().ToArray ();
		}

		/// <summary>
		/// The scene's oldest object of that name, or null.
		/// </summary>
		public static GameObject Find (string name) {
				return Engine.objects.Find (go => go.name == name);
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider2D collider2D { get { return gameObject.collider2D; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.GetComponent<Rigidbody2D> (); } }
		/// <summary>
		/// The object's first AudioSource.
		/// </summary>
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource> (); } }

		public T[] GetComponents<T> () where T : Component {
				return gameObject.GetComponents<T> ();
		}

		internal virtual Component Clone (GameObject owner) {
				Component copy = (Component)MemberwiseClone ();
				copy.gameObject = owner;
				return copy;
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public static void print (object message) {
				Console.WriteLine (message);
		}

		internal override Component Clone (GameObject owner) {
				MonoBehaviour copy = (MonoBehaviour)base.Clone (owner);
				copy.started = false;
				return copy;
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material ();
		public string sortingLayerName = "Default";

		public Bounds bounds {
				get { return new Bounds { extents = new Vector3 (transform.localScale.x / 2, transform.localScale.y / 2, 0) }; }
		}

		internal override Component Clone (GameObject owner) {
				Renderer copy = (Renderer)base.Clone (owner);
				copy.material = new Material { color = material.color };
				return copy;
		}
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public class Material {
		public Color color = new Color (1, 1, 1, 1);
	}

	/// <summary>
	/// The object's rectangle.
	/// </summary>
	public class Collider2D : Behaviour {
		public bool OverlapPoint (Vector2 point) {
				return Math.Abs (point.x - transform.position.x) <= transform.localScale.x / 2
						&& Math.Abs (point.y - transform.position.y) <= transform.localScale.y / 2;
		}

		internal bool Overlaps (Collider2D other) {
				return Math.Abs (other.transform.position.x - transform.position.x) < (transform.localScale.x + other.transform.localScale.x) / 2
						&& Math.Abs (other.transform.position.y - transform.position.y) < (transform.localScale.y + other.transform.localScale.y) / 2;
		}
	}

	/// <summary>
	/// Its object falls under gravity unless gravityScale is 0.
	/// </summary>
	public class Rigidbody2D : Component {
		public float gravityScale = 1;
		internal float velocity;
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;

		/// <summary>
		/// Writes "sound NAME", the object's name.
		/// </summary>
		public void Play () {
				isPlaying = true;
				Console.WriteLine ("sound " + name);
		}

		public void Stop () {
				isPlaying = false;
		}
	}

	/// <summary>
	/// The camera of an 800x480 screen at 80 pixels a world unit, centred on the origin.
	/// </summary>
	public class Camera : Behaviour {
		public static Camera main = new Camera ();
		public float farClipPlane = 1000;

		public Vector3 ScreenToWorldPoint (Vector3 position) {
				return new Vector3 ((position.x - Screen.width / 2) / 80f, (position.y - Screen.height / 2) / 80f, position.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 position) {
				return new Vector3 (position.x * 80 + Screen.width / 2, position.y * 80 + Screen.height / 2, position.z);
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
				this.x = x;
				this.y = y;
		}

		public static Vector2 zero { get { return new Vector2 (0, 0); } }

		public static implicit operator Vector3 (Vector2 v) {
				return new Vector3 (v.x, v.y, 0);
		}

		public static implicit operator Vector2 (Vector3 v) {
				return new Vector2 (v.x, v.y);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
				this.x = x;
				this.y = y;
				this.z = z;
		}

		/// <summary>
		/// Current moved towards target by at most maxDistanceDelta.
		/// </summary>
		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
				float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
				float distance = (float)Math.Sqrt (dx * dx + dy * dy + dz * dz);
				if (distance <= maxDistanceDelta) {
						return target;
				}
				float part = maxDistanceDelta / distance;
				return new Vector3 (current.x + dx * part, current.y + dy * part, current.z + dz * part);
		}
	}

	public struct Quaternion {
		public static Quaternion identity { get { return new Quaternion (); } }
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
				this.r = r;
				this.g = g;
				this.b = b;
				this.a = a;
		}
	}

	public struct Bounds {
		public Vector3 extents;
	}
}
