// Stand-in for the Unity engine (namespace UnityEngine), which is not here: a plain host that lets
// the game's scripts run, with the members they call. It is not a rebuilt engine: no rendering,
// physics or sound. The host (tests, examples/Play) runs frames with Application.RunFrame().
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal Func<GameObject> make; // a prefab's builder, given by Resources.Load

		/// <summary>
		/// Only objects from Resources.Load have a builder, so other objects throw here, while
		/// Unity clones any object.
		/// </summary>
		public static Object Instantiate(Object original) { return original.make(); }

		/// <summary>
		/// This removes the object at once, unlike Unity, which destroys at the end of the frame. A
		/// component passed here throws on the cast.
		/// </summary>
		public static void Destroy(Object obj) {
			var go = (GameObject)obj;
			go.destroyed = true;
			GameObject.all.Remove(go);
			go.transform.parent?.children.Remove(go.transform);
			foreach (var child in go.transform.children.ToArray()) Destroy(child.gameObject);
		}

		// A script's method by name, of any visibility.
		internal static MethodInfo Method(object target, string method) {
			return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}

		// Calls a script's method by name; like Unity, an exception is logged.
		internal static bool Call(object target, string method, params object[] args) {
			var m = Method(target, method);
			if (m == null || m.GetParameters().Length != args.Length) return false;
			try { m.Invoke(target, args); } catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
			return true;
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool activeSelf = true, destroyed;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy { get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value) { activeSelf = value; }

		public Component AddComponent(Type type) {
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			Call(c, "Awake");
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component[] GetComponents(Type type) { return components.Where(type.IsInstanceOfType).ToArray(); }
		public T GetComponentInChildren<T>() {
			var found = GetComponent<T>();
			foreach (var child in transform.children) if (found == null) found = child.gameObject.GetComponentInChildren<T>();
			return found;
		}

		public void SendMessage(string methodName, params object[] args) {
			bool received = false;
			foreach (var c in components.ToArray()) received |= Call(c, methodName, args);
			if (!received) Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject FindGameObjectWithTag(string tag) { return all.Find(g => g.tag == tag && g.activeInHierarchy); }
		public static GameObject Find(string name) { return all.Find(g => g.name == name && g.activeInHierarchy); }
		public static IEnumerable<GameObject> roots { get { return all.Where(g => g.transform.parent == null); } }
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		internal static List<KeyValuePair<MonoBehaviour, IEnumerator>> coroutines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();

		public void StartCoroutine(string methodName) {
			var routine = (IEnumerator)Method(this, methodName).Invoke(this, null);
			if (routine.MoveNext()) coroutines.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(this, routine));
		}
	}

	public class Transform : Component {
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition, eulerAngles, localScale = new Vector3(1f, 1f, 1f);

		public Transform parent {
			get { return parentTransform; }
			// Setting null throws here, and the old parent keeps this child. Unity allows null and
			// moves the child.
			set { parentTransform = value; value.children.Add(this); }
		}
		Vector3 parentPosition { get { return parent == null ? new Vector3(0f, 0f, 0f) : parent.position; } }
		public Vector3 position {
			// This only adds offsets and ignores parent rotation and scale, unlike Unity.
			get { return parentPosition + localPosition; }
			set { localPosition = value - parentPosition; }
		}
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public void Rotate(float x, float y, float z) { eulerAngles = eulerAngles + new Vector3(x, y, z); }

		// Undoes the turn about y: Unity turns clockwise seen from above.
		public Vector3 InverseTransformDirection(Vector3 direction) {
			double a = eulerAngles.y * Math.PI / 180;
			return new Vector3((float)(direction.x * Math.Cos(a) - direction.z * Math.Sin(a)), direction.y,
				(float)(direction.x * Math.Sin(a) + direction.z * Math.Cos(a)));
		}
		public Vector3 InverseTransformPoint(Vector3 point) { return InverseTransformDirection(point - position); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", x, y, z); }
	}

	public static class Mathf {
		public static float MoveTowards(float current, float target, float maxDelta) {
			return Math.Abs(target - current) <= maxDelta ? target : current + Math.Sign(target - current) * maxDelta;
		}
		public static float Clamp(float value, float min, float max) { return Math.Min(Math.Max(value, min), max); }
	}

	public static class Time {
		public static float timeScale = 1f;
		/// <summary>
		/// A fixed 0.02 s per frame, while Unity measures the real frame time.
		/// </summary>
		public static float deltaTime { get { return 0.02f * timeScale; } }
	}

	public static class Input {
		public static Dictionary<string, float> axes = new Dictionary<string, float>(); // set by the host (the keyboard)
		public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0f; }
	}

	public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }

	public class AsyncOperation {
		public float progress;
		public bool isDone;
		internal int level;
	}

	public static class Application {
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
		public static Action[] scenes = new Action[0]; // the scene builders, by build index
		static AsyncOperation loading;

		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }

		public static AsyncOperation LoadLevelAsync(int index) {
			return loading = new AsyncOperation { level = index };
		}

		// One frame: a pending scene load, then Start, FixedUpdate, Update and the coroutines.
		public static void RunFrame() {
			var load = loading;
			if (load != null) {
				loading = null;
				foreach (var go in GameObject.roots.ToArray()) Object.Destroy(go);
				scenes[load.level]();
				load.progress = 1f;
				load.isDone = true;
			}
			var live = GameObject.all.SelectMany(g => g.components).OfType<MonoBehaviour>().ToArray();
			foreach (var b in live) {
				// Start runs here even on a disabled script, while Unity waits until it is
				// enabled.
				if (!b.started && b.gameObject.activeInHierarchy) { b.started = true; Object.Call(b, "Start"); }
			}
			foreach (var b in live) {
				if (b.started && b.enabled && b.gameObject.activeInHierarchy) { Object.Call(b, "FixedUpdate"); Object.Call(b, "Update"); }
			}
			foreach (var c in MonoBehaviour.coroutines.ToArray()) {
				var wait = c.Value.Current as AsyncOperation;
				if (c.Key.gameObject.destroyed || (wait == null || wait.isDone) && !c.Value.MoveNext()) MonoBehaviour.coroutines.Remove(c);
			}
		}
	}

	public static class PlayerPrefs {
		static string path;
		static Dictionary<string, string> values;

		// Where the host keeps the prefs, as key=value lines (none: memory only); read anew when set.
		public static string file { get { return path; } set { path = value; values = null; } }

		static Dictionary<string, string> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, string>();
					if (file != null && File.Exists(file))
						foreach (var pair in File.ReadAllLines(file).Select(l => l.Split('=', 2)).Where(kv => kv.Length == 2))
							values[pair[0].Trim()] = pair[1].Trim();
				}
				return values;
			}
		}
		static void Save() {
			if (file != null) File.WriteAllLines(file, Values.Select(kv => kv.Key + "=" + kv.Value));
		}

		public static int GetInt(string key, int defaultValue) {
			string s; int v;
			return Values.TryGetValue(key, out s) && int.TryParse(s, out v) ? v : defaultValue;
		}
		public static void SetInt(string key, int value) { Values[key] = value.ToString(); Save(); }
		public static string GetString(string key, string defaultValue) {
			string s;
			return Values.TryGetValue(key, out s) ? s : defaultValue;
		}
	}

	public static class Resources {
		public static Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>();

		// A path with no prefab gives a blank placeholder (missing art), named after its last part.
		public static Object Load(string path) {
			Func<GameObject> make;
			// Unity gives null for an unknown path.
			if (!prefabs.TryGetValue(path, out make)) make = () => new GameObject(path.Substring(path.LastIndexOf('/') + 1));
			return new Object { name = path, make = make };
		}
		public static void UnloadUnusedAssets() { }
	}

	public static class AudioListener {
		public static float volume = 1f;
	}

	public class Light : Behaviour { }

	public class Rigidbody : Component {
		public Vector3 velocity;
	}
}
