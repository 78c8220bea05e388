// Stand-in for the Unity engine: only what src/ and the start call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;

namespace UnityEngine.SceneManagement { }
namespace UnityEngine.UI { }

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x; this.y = y; this.z = z;
		}
	}

	public struct Quaternion {
		public static Quaternion identity;
	}

	public class GameObject {
		public static List<GameObject> scene = new List<GameObject> ();
		public string name, tag;
		public Transform transform;
		List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			scene.Add (this);
		}

		public static GameObject Find (string name) {
			return scene.Find (o => o.name == name);
		}

		public T AddComponent<T> () where T : Component, new () {
			var c = new T { gameObject = this };
			components.Add (c);
			Call (c, "Awake", null);
			return c;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public void SendMessage (string name, object value = null) {
			foreach (var c in components.ToArray ())
				Call (c, name, value);
		}

		static void Call (Component c, string name, object value) {
			var m = c.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			var r = m?.Invoke (c, m.GetParameters ().Length == 0 ? null : new [] { value });
			// An IEnumerator result runs to its end at once here, without the frame waits a Unity
			// coroutine has.
			if (r is IEnumerator e)
				while (e.MoveNext ()) { }
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		/// <summary>
		/// The object leaves the scene at once, while Unity destroys it after the current frame.
		/// </summary>
		public static void Destroy (GameObject obj) {
			GameObject.scene.Remove (obj);
		}
	}

	public class MonoBehaviour : Component { }

	public class Transform : Component {
		public Vector3 position;
	}

	public class Collider2D : Component { }

	public class Animator : Component {
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value) {
			bools [name] = value;
		}

		public bool GetBool (string name) {
			return bools.GetValueOrDefault (name);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string, string> values = new Dictionary<string, string> ();

		public static void SetString (string key, string value) {
			values [key] = value;
		}

		public static string GetString (string key) {
			return values.GetValueOrDefault (key, "");
		}
	}

	public static class Application {
		public static void OpenURL (string url) {
			Console.WriteLine ("OpenURL " + url);
		}
	}

	public class WWW {
		public string text, error;

		/// <summary>
		/// The download blocks here, unlike Unity's WWW, which loads in the background.
		/// </summary>
		public WWW (string url) {
			try {
				text = new HttpClient ().GetStringAsync (url).Result;
			} catch (Exception e) {
				error = e.InnerException.Message;
			}
		}
	}
}
