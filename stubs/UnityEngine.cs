// Stand-in for the Unity engine (namespaces UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement).
// Not Unity: only the members that the game's scripts and the example host call, doing for them what Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
	}

	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		public static void Destroy(Object obj)
		{
			// Removes a component at once and does nothing when given a GameObject, unlike Unity,
			// which destroys both kinds and only after the current Update loop.
			if (obj is Component component) { component.destroyed = true; component.gameObject.components.Remove(component); }
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive(bool value) => active = value;

		// No scene files here: an object that no scene holds yet is made when asked for; an inactive one is not found.
		public static GameObject Find(string name)
		{
			var named = Engine.objects.Where(o => o.name == name).ToList();
			return named.Count == 0 ? new GameObject(name) : named.FirstOrDefault(o => o.activeInHierarchy);
		}

		// An engine component is added when missing; a game script is not.
		public T GetComponent<T>() where T : Component
		{
			return TryGetComponent(out T found) || typeof(MonoBehaviour).IsAssignableFrom(typeof(T)) ? found : AddComponent<T>();
		}

		public bool TryGetComponent<T>(out T component) where T : Component
		{
			component = components.OfType<T>().FirstOrDefault();
			return component != null;
		}

		public T AddComponent<T>() where T : Component
		{
			var component = Activator.CreateInstance<T>();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public void SendMessage(string methodName, object value = null)
		{
			// A method name that no script has is skipped silently, unlike Unity, whose default
			// SendMessage logs an error when nothing receives it.
			foreach (var script in components.OfType<MonoBehaviour>().ToList()) Engine.Call(script, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 localEulerAngles;
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		public Transform parent
		{
			get => parentTransform;
			set
			{
				var keep = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = keep;
			}
		}

		public Transform Find(string name) => children.FirstOrDefault(c => c.name == name);
		public Transform GetChild(int index) => children[index];
		public void Translate(float x, float y, float z) => localPosition += new Vector3(x, y, z);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);

		// As in Unity, the name may also be that of a plain method: it is called.
		public void StartCoroutine(string methodName) => Engine.Call(this, methodName);

		public static void print(object message) => Debug.Log(message);
	}

	public class Collider : Behaviour { }

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);

		internal bool Overlaps(BoxCollider other)
		{
			Vector3 a = transform.position, b = other.transform.position;
			return Math.Abs(a.x - b.x) * 2 < size.x + other.size.x
				&& Math.Abs(a.y - b.y) * 2 < size.y + other.size.y
				&& Math.Abs(a.z - b.z) * 2 < size.z + other.size.z;
		}
	}

	public class SpriteRenderer : Behaviour
	{
		public int sortingOrder;
	}

	public class Animator : Behaviour { }

	public class Rigidbody : Component { }

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true until Stop is called, unlike Unity, where it turns false when the
		/// clip ends.
		/// </summary>
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class ParticleSystem : Component
	{
		/// <summary>
		/// Empty, unlike Unity, where these start and stop the particle emission.
		/// </summary>
		public void Play() { }
		public void Stop() { }
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// A camera with no GameObject, unlike Unity, where main is the enabled camera tagged
		/// MainCamera in the scene.
		/// </summary>
		public static Camera main { get; } = new Camera();
		public float aspect;

		// Screen units are world units here.
		public Vector3 ScreenToWorldPoint(Vector3 position) => position;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
	}

	public static class Time
	{
		/// <summary>
		/// A fixed 0.02 every frame, unlike Unity, where it is the measured time of the last frame.
		/// </summary>
		public static float deltaTime => 0.02f;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Application
	{
		/// <summary>
		/// Only prints the address, unlike Unity, which opens it.
		/// </summary>
		public static void OpenURL(string url) => Console.WriteLine("open " + url);
	}

	// Unity's player loop, as far as these scripts need it; the host runs it a frame at a time.
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		class Coroutine { public MonoBehaviour owner; public IEnumerator routine; public float resumeAt; }
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static int frames;
		static float time;

		public static void Frame()
		{
			time = ++frames * Time.deltaTime;
			foreach (var script in Scripts().Where(s => !s.started)) { script.started = true; Call(script, "Start"); }
			foreach (var script in Scripts().Where(s => s.started)) if (Live(script) && script.enabled) Call(script, "Update");
			coroutines.RemoveAll(c => !Live(c.owner));
			foreach (var c in coroutines.ToList()) if (time >= c.resumeAt - 0.001f) Step(c);
			Triggers();
			UnityEngine.SceneManagement.SceneManager.EndFrame();
		}

		static List<MonoBehaviour> Scripts() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList();

		static bool Live(MonoBehaviour script) => !script.destroyed && script.gameObject.activeInHierarchy;

		internal static void Run(MonoBehaviour owner, IEnumerator routine)
		{
			var c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(c);
			Step(c);
		}

		static void Step(Coroutine c)
		{
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e) { Report(e); more = false; }
			if (!more) { coroutines.Remove(c); return; }
			c.resumeAt = time + (c.routine.Current is WaitForSeconds wait ? wait.seconds : Time.deltaTime);
		}

		// Calls a method of a script by name, as Unity does for its messages; one that returns IEnumerator runs as a coroutine.
		internal static void Call(MonoBehaviour script, string name, object argument = null)
		{
			var key = (script.GetType(), name);
			if (!methods.TryGetValue(key, out var method))
				methods[key] = method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return;
			try
			{
				var result = method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { argument });
				if (result is IEnumerator routine) Run(script, routine);
			}
			catch (TargetInvocationException e) { Report(e.InnerException); }
		}

		static void Report(Exception e) => Console.WriteLine(e.GetType().Name + ": " + e.Message + e.StackTrace?.Split('\n').FirstOrDefault());

		// A trigger enter for each pair of enabled box colliders on active objects that overlap now and did not last frame.
		static void Triggers()
		{
			var boxes = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<BoxCollider>()).Where(b => b.enabled).ToList();
			var now = new HashSet<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					if (boxes[i].gameObject != boxes[j].gameObject && boxes[i].Overlaps(boxes[j])) now.Add((boxes[i], boxes[j]));
			foreach (var (a, b) in now.Where(pair => !touching.Contains(pair)).ToList())
			{
				a.gameObject.SendMessage("OnTriggerEnter", b);
				b.gameObject.SendMessage("OnTriggerEnter", a);
			}
			touching = now;
		}

		internal static void Clear()
		{
			objects.Clear();
			coroutines.Clear();
			touching.Clear();
		}
	}
}

namespace UnityEngine.UI
{
	public class Button : Behaviour { }

	public class Text : Behaviour { }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// The build settings, filled by the host: build index -> scene name, and scene name -> what builds that scene.
		public static readonly Dictionary<int, string> buildList = new Dictionary<int, string>();
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static string loaded { get; private set; }
		static string pending;

		public static void LoadScene(string sceneName)
		{
			if (scenes.ContainsKey(sceneName)) pending = sceneName;
			else Debug.Log("no scene named " + sceneName);
		}

		public static void LoadScene(int sceneBuildIndex)
		{
			if (buildList.TryGetValue(sceneBuildIndex, out var sceneName)) pending = sceneName;
			else Debug.Log("no scene " + sceneBuildIndex + " in the build list");
		}

		// A load takes effect at the end of the frame: all objects go, then the new scene is built.
		internal static void EndFrame()
		{
			if (pending == null) return;
			loaded = pending;
			pending = null;
			Engine.Clear();
			Debug.Log("scene loaded: " + loaded);
			scenes[loaded]();
		}
	}
}
