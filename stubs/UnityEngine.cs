// Stand-in for the Unity engine, not rebuilt here: only what the scripts and the example call.
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;

namespace UnityEngine {
	public class Object {
		public string name;
	}

	public class GameObject : Object {
		List<Component> components = new List<Component> ();
		public Transform transform;
		public bool activeSelf = true;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
		}
		public T AddComponent<T> () where T : Component, new() {
			var component = new T { gameObject = this, name = name };
			components.Add (component);
			return component;
		}
		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}
		public void SetActive (bool value) {
			activeSelf = value;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Transform : Component {
		/// <summary>
		/// A plain field that ignores parent, unlike Unity, where position is in world space and
		/// follows the parent.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.Identity;
		public Transform parent;
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {}

	public class Sprite : Object {}

	public enum KeyCode { None, Escape }

	public static class Input {
		// set by the host for one frame
		public static KeyCode keyDown;

		public static bool GetKeyDown (KeyCode key) {
			return key == keyDown;
		}
	}

	public static class Time {
		/// <summary>
		/// Fixed at 0.02 s, unlike Unity, where it is the length of the last frame.
		/// </summary>
		public static float deltaTime = 0.02f;
	}

	public static class AudioListener {
		public static bool pause;
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class Application {
		public static string loadedLevelName;

		/// <summary>
		/// Only records the name, unlike Unity, which loads the scene.
		/// </summary>
		public static void LoadLevel (string name) {
			loadedLevelName = name;
		}
	}

	// Kept in PlayerPrefs.txt in the working directory, one key=value a line.
	public static class PlayerPrefs {
		const string path = "PlayerPrefs.txt";

		static Dictionary<string, string> Read () {
			return !File.Exists (path) ? new Dictionary<string, string> ()
				: File.ReadLines (path).Where (l => l.Contains ('=')).Select (l => l.Split ('=')).ToDictionary (p => p [0], p => p [1]);
		}
		public static int GetInt (string key) {
			return Read ().TryGetValue (key, out var value) ? int.Parse (value) : 0;
		}
		public static void SetInt (string key, int value) {
			var prefs = Read ();
			prefs [key] = value.ToString ();
			File.WriteAllLines (path, prefs.Select (p => p.Key + "=" + p.Value));
		}
	}
}

namespace UnityEngine.UI {
	public class Text : MonoBehaviour {
		public string text;
	}

	public class Button : MonoBehaviour {
		public bool interactable = true;
	}

	public class Image : MonoBehaviour {}
}
