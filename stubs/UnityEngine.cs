// Stand-in for the Unity engine (UnityEngine): not the engine, only the members the game's scripts
// call, enough to run them outside Unity: objects, components, the script lifecycle, the frame loop,
// one touch, 2D hit tests on box colliders. EngineHost, at the end, is what only the host does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Quaternion
	{
		public static Quaternion identity = new Quaternion();
	}

	public class Object
	{
		public virtual string name { get; set; }

		// `if(obj)`: a missing object is false.
		public static bool operator true(Object o) { return !(o is null); }
		public static bool operator false(Object o) { return o is null; }

		// Copies an object with its components; the copy is named with "(Clone)" and takes the
		// original's active state.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)", false);
			copy.tag = source.tag;
			copy.transform.position = position;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
				if (!(c is Transform))
				{
					Component clone = (Component)c.MemberwiseClone();
					clone.awake = clone.started = false;
					copy.Attach(clone);
				}
			copy.SetActive(source.activeSelf);
			return copy;
		}

		public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool active)
		{
			this.name = name;
			activeSelf = active;
			transform = AddComponent<Transform>();
			EngineHost.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() { return (T)Attach(new T()); }

		internal Component Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (activeSelf && !EngineHost.loading)
				EngineHost.Wake(c);
			return c;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

		public void SetActive(bool value)
		{
			if (value == activeSelf) return;
			activeSelf = value;
			foreach (Component c in components.ToArray())
				if (value && !EngineHost.loading) EngineHost.Wake(c);
				else if (!value && c.awake) EngineHost.Call(c, "OnDisable");
		}

		// Active objects only.
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return EngineHost.objects.Where(o => o.activeSelf && o.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool awake, started;
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class Collider2D : Component
	{
		internal virtual bool Holds(Vector2 p) { return false; }
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);

		internal override bool Holds(Vector2 p)
		{
			Vector3 c = transform.position, s = transform.localScale;
			return Math.Abs(p.x - c.x) <= size.x * s.x / 2 && Math.Abs(p.y - c.y) <= size.y * s.y / 2;
		}
	}

	public static class Physics2D
	{
		// Of the active colliders holding the point, the one with the lowest z.
		public static Collider2D OverlapPoint(Vector2 point)
		{
			return EngineHost.objects.Where(o => o.activeSelf)
				.SelectMany(o => o.components.OfType<Collider2D>())
				.Where(c => c.Holds(point))
				.OrderBy(c => c.transform.position.z)
				.FirstOrDefault();
		}
	}

	public class Camera : Component
	{
		public float aspect = 4f / 3;

		// Screen units are world units here.
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }

		public static Camera main
		{
			get
			{
				return GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);
			}
		}
	}

	public class Animator : Component
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public void SetFloat(string name, float value) { floats[name] = value; }
		public float GetFloat(string name) { float v; floats.TryGetValue(name, out v); return v; }
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; Debug.Log("(sound) " + name); }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static int touchCount { get { return EngineHost.touch.HasValue ? 1 : 0; } }
		public static Touch GetTouch(int index) { return EngineHost.touch.Value; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { int v; ints.TryGetValue(key, out v); return v; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			EngineHost.Log.Add(message.ToString());
			Console.WriteLine(message);
		}
	}

	public enum RuntimePlatform { Android, LinuxPlayer }

	public static class Application
	{
#if UNITY_ANDROID
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
#else
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
#endif
	}

	public static class AndroidJNI
	{
		public static int AttachCurrentThread() { return 0; }
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}
}

namespace UnityEngine
{
	/// <summary>
	/// What only the host does: load a scene, run a frame, put one touch on the screen, clear all.
	/// </summary>
	public static class EngineHost
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static Touch? touch;
		internal static bool loading;
		static readonly Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo>();

		/// <summary>Every object of the run, in the order made.</summary>
		public static IEnumerable<GameObject> Objects { get { return objects; } }

		/// <summary>Every Debug.Log line of the run.</summary>
		public static readonly List<string> Log = new List<string>();

		/// <summary>Raised by Clear, for the stand-ins that keep values for a run.</summary>
		public static event Action Cleared;

		/// <summary>Destroys every object but those kept by DontDestroyOnLoad, then builds the scene;
		/// its objects wake (Awake, OnEnable) once all are built.</summary>
		public static void LoadScene(Action build)
		{
			foreach (GameObject o in objects.Where(o => !o.kept).ToArray())
				Destroy(o);
			int first = objects.Count;
			loading = true;
			try { build(); }
			finally { loading = false; }
			foreach (GameObject o in objects.Skip(first).Where(o => o.activeSelf).ToArray())
				foreach (Component c in o.components.ToArray())
					Wake(c);
		}

		/// <summary>One frame: Start for the scripts not started yet, then Update.</summary>
		public static void Frame(float deltaTime = 1f / 60)
		{
			Time.deltaTime = deltaTime;
			GameObject[] now = objects.ToArray();
			foreach (GameObject o in now)
				foreach (Component c in o.components.ToArray())
					if (o.activeSelf && !c.started)
					{
						c.started = true;
						Call(c, "Start");
					}
			foreach (GameObject o in now)
				foreach (Component c in o.components.ToArray())
					if (o.activeSelf && c.started)
						Call(c, "Update");
		}

		/// <summary>One frame with one finger on the screen at that point, in that phase.</summary>
		public static void Touch(Vector2 position, TouchPhase phase)
		{
			touch = new Touch { position = position, phase = phase };
			try { Frame(); }
			finally { touch = null; }
		}

		/// <summary>A fresh run: no objects, no saved values, an empty log.</summary>
		public static void Clear()
		{
			foreach (GameObject o in objects.ToArray())
				Destroy(o);
			PlayerPrefs.ints.Clear();
			Log.Clear();
			if (Cleared != null) Cleared();
		}

		// A destroyed object stays inactive, so the frame loop passes it over.
		static void Destroy(GameObject o)
		{
			o.SetActive(false);
			objects.Remove(o);
		}

		internal static void Wake(Component c)
		{
			if (!c.awake)
			{
				c.awake = true;
				Call(c, "Awake");
			}
			Call(c, "OnEnable");
		}

		// As in the engine, a script's exception is logged and the frame goes on.
		internal static void Call(Component c, string method)
		{
			if (!(c is MonoBehaviour)) return;
			Tuple<Type, string> key = Tuple.Create(c.GetType(), method);
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
				methods[key] = m = key.Item1.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m == null) return;
			try { m.Invoke(c, null); }
			catch (TargetInvocationException e) { Debug.Log("Exception in " + c.GetType().Name + "." + method + ": " + e.InnerException); }
		}
	}
}
