// Stand-in for the Unity engine (UnityEngine): the members the game's scripts call, and the host's
// side (Engine, Input.SetTouch, the box sizes) with which the example and the tests do the engine's part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	/// <summary>
	/// The host's side: runs frames over the objects of the level and of earlier levels kept by
	/// DontDestroyOnLoad, and builds the next level through LoadScene when LoadLevel asks for it.
	/// </summary>
	public static class Engine {
		public static Action<int> LoadScene;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static int nextLevel = -1;

		static List<MonoBehaviour> Behaviours() => objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

		/// <summary>
		/// Awake and OnEnable for objects that became active, OnDisable for those that went inactive,
		/// Start once before the first Update, Update while active; a level asked for loads last.
		/// </summary>
		public static void Frame(float deltaTime) {
			Time.deltaTime = deltaTime;
			foreach (var b in Behaviours()) b.Sync();
			foreach (var b in Behaviours()) if (b.Running && !b.started) { b.started = true; b.Call("Start"); }
			foreach (var b in Behaviours()) if (b.Running && b.started) b.Call("Update");
			if (nextLevel < 0) return;
			int level = nextLevel;
			nextLevel = -1;
			foreach (var g in objects.ToList()) if (!g.kept) Object.Destroy(g);
			Application.loadedLevel = level;
			LoadScene(level);
		}

		public static void Clear() {
			foreach (var g in objects.ToList()) Object.Destroy(g);
			nextLevel = -1;
		}
	}

	public class Object {
		public string name { get; set; }
		internal virtual bool destroyed => false;

		static bool Missing(Object o) => (object)o == null || o.destroyed;
		public static implicit operator bool(Object o) => !Missing(o);
		public static bool operator ==(Object a, Object b) => Missing(a) ? Missing(b) : (object)a == b;
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => base.Equals(o);
		public override int GetHashCode() => base.GetHashCode();

		/// <summary>
		/// Copies a GameObject with its components into the level at position.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)");
			copy.SetActive(source.activeSelf);
			foreach (var c in source.components) if (!(c is Transform)) copy.Attach(c.Copy());
			copy.transform.position = position;
			return copy;
		}

		public static void Destroy(Object obj) {
			var g = (GameObject)obj;
			if (g.gone) return;
			g.gone = true;
			Engine.objects.Remove(g);
			foreach (var b in g.components.OfType<MonoBehaviour>()) b.Sync();
			foreach (var child in Engine.objects.Where(o => (object)o.transform.parent == g.transform).ToList()) Destroy(child);
		}

		public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal bool kept, gone;
		bool active = true;
		public Transform transform { get; }

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		internal override bool destroyed => gone;
		public bool activeSelf => active;
		public bool activeInHierarchy => active && !gone && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive(bool value) => active = value;

		internal T Attach<T>(T component) where T : Component {
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component, new() => Attach(new T());
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

		/// <summary>
		/// Calls the method on every script of the object: this is how an Animator's event arrives.
		/// </summary>
		public void SendMessage(string methodName) {
			foreach (var b in components.OfType<MonoBehaviour>().ToList()) b.Call(methodName);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		internal override bool destroyed => gameObject == null;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		internal virtual Component Copy() => (Component)MemberwiseClone();
	}

	public class MonoBehaviour : Component {
		internal bool awoken, started, enabled;

		internal bool Running => enabled && gameObject.activeInHierarchy;

		internal void Call(string method) =>
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.CreateDelegate<Action>(this)();

		/// <summary>
		/// Brings the script in line with its object's state: Awake the first time it is active,
		/// then OnEnable or OnDisable as the state changes.
		/// </summary>
		internal void Sync() {
			bool on = gameObject.activeInHierarchy;
			if (on && !awoken) {
				awoken = true;
				Call("Awake");
				on = gameObject.activeInHierarchy;
			}
			if (on == enabled) return;
			enabled = on;
			Call(on ? "OnEnable" : "OnDisable");
		}

		internal override Component Copy() {
			var b = (MonoBehaviour)base.Copy();
			b.awoken = b.started = b.enabled = false;
			return b;
		}

		public static void print(object message) => Debug.Log(message);
	}

	public class Transform : Component {
		public Vector3 position { get; set; }
		public Transform parent { get; set; }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Quaternion {
		public static Quaternion identity => new Quaternion();
	}

	/// <summary>
	/// A box in the plane of the screen.
	/// </summary>
	public struct Bounds {
		public Vector3 center, size;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
		public bool Intersects(Bounds other) =>
			Math.Abs(center.x - other.center.x) <= (size.x + other.size.x) / 2 && Math.Abs(center.y - other.center.y) <= (size.y + other.size.y) / 2;
	}

	/// <summary>
	/// A box of size centred on its object's position.
	/// </summary>
	public class Collider2D : Component {
		public Vector2 size;
	}

	public class Renderer : Component {
		public Vector2 size;
		public Bounds bounds => new Bounds(transform.position, size);
	}

	public static class Physics2D {
		/// <summary>
		/// The collider of an active object whose box holds the point, or null.
		/// </summary>
		public static Collider2D OverlapPoint(Vector2 point) =>
			Engine.objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Collider2D>())
				.FirstOrDefault(c => c != null && new Bounds(c.transform.position, c.size).Intersects(new Bounds(point, new Vector3())));
	}

	public class Camera : Component {
		public static Camera main { get; } = new Camera();
		/// <summary>
		/// A screen point is the world point.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) => position;
	}

	public enum TouchPhase { Began, Moved, Ended, Canceled }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input {
		static Touch touch;
		public static int touchCount { get; private set; }
		public static Touch GetTouch(int index) => touch;

		/// <summary>
		/// The touch that the next frames see; fingers above 1 makes a multi-touch.
		/// </summary>
		public static void SetTouch(Vector2 position, TouchPhase phase, int fingers = 1) {
			touch = new Touch { position = position, phase = phase };
			touchCount = fingers;
		}

		public static void ClearTouches() => touchCount = 0;
	}

	public class Animator : Component {
		public float speed = 1;
		Dictionary<string, float> floats = new Dictionary<string, float>();
		public void SetFloat(string name, float value) => floats[name] = value;
		public float GetFloat(string name) => floats.GetValueOrDefault(name);
	}

	public class AudioClip : Object { }

	public class AudioSource : Component {
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;

		/// <summary>
		/// Plays clip on a source of its own at position.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) {
			var source = new GameObject("One shot audio").AddComponent<AudioSource>();
			source.transform.position = position;
			source.clip = clip;
			source.Play();
		}
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static string GetString(string key) => prefs.GetValueOrDefault(key) as string ?? "";
		public static void SetString(string key, string value) => prefs[key] = value;
		public static int GetInt(string key) => prefs.GetValueOrDefault(key) as int? ?? 0;
		public static void SetInt(string key, int value) => prefs[key] = value;
	}

	public enum RuntimePlatform { Android }

	public static class Application {
		public static int loadedLevel;
		public static RuntimePlatform platform = RuntimePlatform.Android;

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void LoadLevel(int index) => Engine.nextLevel = index;
	}

	public static class AndroidJNI {
		public static int AttachCurrentThread() => 0;
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static void InitState(int seed) => random = new System.Random(seed);
		public static float value => (float)random.NextDouble();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public enum ScreenOrientation { Portrait, LandscapeLeft }

	public static class Screen {
		public static ScreenOrientation orientation;
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		public string text;
	}
}
