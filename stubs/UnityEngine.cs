// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement): not the engine, only
// the members that the game's scripts and the example host call, doing the plain work they expect.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public enum Space { World }

	public class GameObject {
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		/// <summary>
		/// The Transform is kept outside this list, so GetComponent&lt;Transform&gt; gives null in
		/// this stub, unlike Unity, where it gives the object's transform.
		/// </summary>
		List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }
		public GameObject gameObject { get { return this; } }

		public void SetActive (bool value) {
			active = value;
		}

		public T GetComponent<T> () {
			return GetComponents<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () {
			return components.OfType<T> ().ToArray ();
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		/// <summary>
		/// Calls the method of that name, public or private, on each component that has one.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			// A message that no component has is skipped silently here; Unity's default
			// SendMessage logs an error when nothing receives it.
			foreach (Component component in components) {
				MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if (method != null) {
					method.Invoke (component, method.GetParameters ().Length == 0 ? null : new [] { value });
				}
			}
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			// A tag that is not defined gives an empty array in this stub, unlike Unity, which
			// throws.
			return Engine.objects.Where (o => o.active && o.tag == tag).ToArray ();
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component {
		/// <summary>
		/// Nothing here reads enabled, so a disabled script still gets FixedUpdate, Update and
		/// LateUpdate each frame, which Unity skips for disabled scripts.
		/// </summary>
		public bool enabled = true;
	}

	public class Transform : Component {
		/// <summary>
		/// There is no parenting: position and localPosition are separate values here, while in
		/// Unity each follows from the other.
		/// </summary>
		public Vector3 position, localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Quaternion rotation = new Quaternion (0, 0, 0, 1);
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
		public Vector3 right { get { return rotation * new Vector3 (1, 0, 0); } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 forward { get { return rotation * new Vector3 (0, 0, 1); } }

		public void Rotate (Vector3 axis, float angle, Space relativeTo) {
			rotation = Quaternion.AngleAxis (angle, axis) * rotation;
		}

		public Vector3 TransformDirection (Vector3 direction) {
			return rotation * direction;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
		public Vector3 normalized { get { return magnitude > 1e-5f ? this / magnitude : zero; } }

		/// <summary>
		/// The vector less its part along excludeThis.
		/// </summary>
		public static Vector3 Exclude (Vector3 excludeThis, Vector3 vector) {
			float square = excludeThis.x * excludeThis.x + excludeThis.y * excludeThis.y + excludeThis.z * excludeThis.z;
			if (square == 0) {
				return vector;
			}
			return vector - excludeThis * ((vector.x * excludeThis.x + vector.y * excludeThis.y + vector.z * excludeThis.z) / square);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }

		public override string ToString () {
			return string.Format ("({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion AngleAxis (float angle, Vector3 axis) {
			Vector3 n = axis.normalized;
			double half = angle * Math.PI / 360;
			float s = (float)Math.Sin (half);
			return new Quaternion (n.x * s, n.y * s, n.z * s, (float)Math.Cos (half));
		}

		/// <summary>
		/// Turns z degrees around forward, then x around right, then y around up, as the engine does.
		/// </summary>
		public static Quaternion Euler (float x, float y, float z) {
			return AngleAxis (y, Vector3.up) * AngleAxis (x, new Vector3 (1, 0, 0)) * AngleAxis (z, new Vector3 (0, 0, 1));
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			Vector3 u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = 2 * Cross (u, v);
			return v + q.w * t + Cross (u, t);
		}

		static Vector3 Cross (Vector3 a, Vector3 b) {
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		/// <summary>
		/// The angles of Euler, each in degrees from 0 to 360.
		/// </summary>
		public Vector3 eulerAngles {
			get {
				double ex = Math.Asin (Math.Clamp (-2 * (y * z - w * x), -1, 1));
				double ey = Math.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				double ez = Math.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3 (Degrees (ex), Degrees (ey), Degrees (ez));
			}
		}

		static float Degrees (double radians) {
			float degrees = (float)(radians * 180 / Math.PI);
			return degrees < 0 ? degrees + 360 : Math.Abs (degrees);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color green { get { return new Color (0, 1, 0, 1); } }
		public static Color clear { get { return new Color (0, 0, 0, 0); } }
	}

	public static class Mathf {
		public static float Abs (float f) {
			return Math.Abs (f);
		}

		// The shortest turn from current to target, between -180 and 180 degrees.
		public static float DeltaAngle (float current, float target) {
			float delta = (target - current) % 360;
			if (delta > 180) {
				delta -= 360;
			}
			if (delta < -180) {
				delta += 360;
			}
			return delta;
		}
	}

	public static class Random {
		static System.Random random = new System.Random ();

		public static int Range (int min, int max) {
			return random.Next (min, max);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class Application {
		public static string loadedLevelName = "";
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs {
		public static SortedDictionary<string, int> saved = new SortedDictionary<string, int> ();

		public static int GetInt (string key) {
			return saved.GetValueOrDefault (key);
		}

		public static void SetInt (string key, int value) {
			saved [key] = value;
		}
	}

	public static class Time {
		public static float timeScale = 1;
		/// <summary>
		/// A fixed 20 ms step scaled by timeScale, where Unity measures the real time of each
		/// frame.
		/// </summary>
		public static float deltaTime { get { return 0.02f * timeScale; } }
		public static float smoothDeltaTime { get { return deltaTime; } }
	}

	/// <summary>
	/// Set by the host.
	/// </summary>
	public static class Input {
		public static Dictionary<string, float> axes = new Dictionary<string, float> ();
		public static Dictionary<string, bool> buttons = new Dictionary<string, bool> ();
		public static bool mouseDown;
		public static int touchCount;

		public static float GetAxis (string axisName) {
			return axes.GetValueOrDefault (axisName);
		}

		public static bool GetButton (string buttonName) {
			return buttons.GetValueOrDefault (buttonName);
		}

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && mouseDown;
		}
	}

	public class Collider : Component {
	}

	public class Collision {
		public GameObject gameObject;
		public Vector3 impulse;
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		Vector3 force;

		public void AddForce (Vector3 force) {
			this.force += force;
		}

		/// <summary>
		/// The physics step: the forces change the velocity (mass 1), the velocity moves the object.
		/// </summary>
		public void Step () {
			// No gravity, drag or mass is applied, while a Unity Rigidbody falls under gravity by
			// default.
			velocity += force * Time.deltaTime;
			force = Vector3.zero;
			transform.position += velocity * Time.deltaTime;
		}
	}

	/// <summary>
	/// The ground is height 0 and stops the fall.
	/// </summary>
	public class CharacterController : Component {
		public bool isGrounded;

		public void Move (Vector3 motion) {
			Vector3 position = transform.position + motion;
			isGrounded = position.y <= 0;
			if (isGrounded) {
				position.y = 0;
			}
			transform.position = position;
		}
	}

	public class AudioSource : Component {
		public float volume, pitch;
	}

	public class Camera : Component {
	}

	/// <summary>
	/// A contact between the player and another object that the host reports, a trigger or a collision.
	/// </summary>
	public class Contact {
		public GameObject a, b;
		public bool trigger;
		public float impulse;

		public void Send (string phase) {
			if (trigger) {
				a.SendMessage ("OnTrigger" + phase, b.GetComponent<Collider> ());
				b.SendMessage ("OnTrigger" + phase, a.GetComponent<Collider> ());
			} else {
				a.SendMessage ("OnCollision" + phase, new Collision { gameObject = b, impulse = Vector3.up * impulse });
				b.SendMessage ("OnCollision" + phase, new Collision { gameObject = a, impulse = Vector3.up * impulse });
			}
		}
	}

	/// <summary>
	/// The engine's loop, for the host: the scene's objects, its contacts, frames and scene loads.
	/// </summary>
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject> ();
		public static List<Contact> contacts = new List<Contact> ();
		public static Action<string> build;
		public static string pending;

		/// <summary>
		/// One frame; the fixed step, the physics and the contacts stand still while time does.
		/// </summary>
		public static void Frame () {
			if (Time.timeScale > 0) {
				// FixedUpdate runs once per frame here, not on Unity's separate fixed timestep.
				Send ("FixedUpdate");
				foreach (GameObject o in objects.Where (o => o.activeSelf)) {
					o.GetComponent<Rigidbody> ()?.Step ();
				}
				foreach (Contact contact in contacts) {
					contact.Send ("Stay");
				}
			}
			Send ("Update");
			Send ("LateUpdate");
			Input.mouseDown = false;
			Settle ();
		}

		/// <summary>
		/// Carries out a pending scene load: the objects go, the host builds the scene, its scripts start.
		/// </summary>
		public static void Settle () {
			if (pending == null) {
				return;
			}
			objects.Clear ();
			contacts.Clear ();
			Application.loadedLevelName = pending;
			pending = null;
			build (Application.loadedLevelName);
			// Only Start is sent; Unity also sends Awake and OnEnable to a loaded scene's scripts.
			Send ("Start");
		}

		static void Send (string message) {
			foreach (GameObject o in objects.ToArray ()) {
				if (o.activeSelf) {
					o.SendMessage (message);
				}
			}
		}
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static void LoadScene (string sceneName) {
			Engine.pending = sceneName;
		}
	}
}
