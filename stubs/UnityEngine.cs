// Stand-in for the Unity engine, which can't run here: what the game's scripts call, plus the
// player loop, Find and SendMessage for the start. Level loads and opened URLs are printed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float k) => new Vector3 (a.x * k, a.y * k, a.z * k);
		public float magnitude => MathF.Sqrt (x * x + y * y + z * z);
		public static Vector3 MoveTowards (Vector3 from, Vector3 to, float step) {
			var d = to - from;
			return d.magnitude <= step ? to : to - d * (1 - step / d.magnitude);
		}
		public override string ToString () => $"({x:0.0}, {y:0.0}, {z:0.0})";
	}

	public static class Time {
		public static float timeScale = 1, unscaledDeltaTime, time;
		public static float deltaTime => unscaledDeltaTime * timeScale;
	}

	public static class Application {
		public static int loadedLevel;
		// Drops the scene's objects; the start then builds the level asked for.
		public static void LoadLevel (int level) {
			loadedLevel = level;
			GameObject.scene.Clear ();
			Console.WriteLine ("level loaded: " + level);
		}
		public static void OpenURL (string url) => Console.WriteLine ("URL opened: " + url);
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new ();
		/// <summary>
		/// Values sit in memory only and vanish when the process ends, unlike Unity, which stores
		/// PlayerPrefs on disk across runs.
		/// </summary>
		public static int GetInt (string key) => ints.GetValueOrDefault (key);
		public static void SetInt (string key, int value) => ints [key] = value;
	}

	public class Material { }
	public static class RenderSettings { public static Material skybox; }

	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}
	public class Transform : Component {
		public Vector3 position, forward;
		public void LookAt (Transform target) {
			var d = target.position - position;
			forward = d * (1 / d.magnitude);
		}
	}
	public class Renderer : Component { public Material[] materials; }
	public class AudioSource : Component { public float volume = 1; }
	public class Collider : Component { }

	public class MonoBehaviour : Component {
		internal bool started;
		internal List<(float at, string method)> invokes = new ();
		public static void print (object message) => Console.WriteLine (message);
		public void Invoke (string method, float delay) => invokes.Add ((Time.time + delay, method));
		internal void Call (string method, object arg = null) {
			var m = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke (this, m.GetParameters ().Length > 0 ? new [] { arg } : null);
		}
	}

	public class GameObject {
		public static List<GameObject> scene = new ();
		public string name, tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		List<Component> components = new ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}
		public void SetActive (bool value) => activeSelf = value;
		public T AddComponent<T> () where T : Component, new () {
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}
		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();
		public static GameObject Find (string name) => scene.Find (g => g.activeSelf && g.name == name);
		/// <summary>
		/// A tag nobody uses just matches nothing and gives null here, unlike Unity, which throws
		/// for a tag missing from its tag list.
		/// </summary>
		public static GameObject FindWithTag (string tag) => scene.Find (g => g.activeSelf && g.tag == tag);
		// Calls the method, private ones too, on every behaviour of this object.
		public void SendMessage (string method, object arg = null) {
			// A method that no behaviour has is skipped silently, whereas Unity's SendMessage by
			// default logs an error when no receiver exists.
			foreach (var b in components.OfType<MonoBehaviour> ()) b.Call (method, arg);
		}

		// One frame of the player loop: Start once, then Update, on active objects, then due Invokes.
		public static void Frame (float seconds) {
			Time.unscaledDeltaTime = seconds;
			Time.time += Time.deltaTime;
			foreach (var b in Behaviours ().Where (b => !b.started)) {
				b.started = true;
				b.Call ("Start");
			}
			foreach (var b in Behaviours ().Where (b => b.started)) b.Call ("Update");
			foreach (var b in Behaviours ())
				// Frames of 0.1 s don't add up exactly in float, hence the margin.
				foreach (var due in b.invokes.Where (i => i.at <= Time.time + 0.001f).ToList ()) {
					b.invokes.Remove (due);
					b.Call (due.method);
				}
		}
		static List<MonoBehaviour> Behaviours () => scene.Where (g => g.activeSelf).SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToList ();
	}
}

namespace UnityEngine.UI {
	public class Text : Component { public string text; }
}
