// Host side of the Unity stand-in, not Unity's own: it plays the engine's player loop (Awake, Start,
// Update, coroutines, LateUpdate, OnGUI, Destroy, LoadLevel), SendMessage and Instantiate, and lets
// the host register scenes and assets, run frames, move the pointer, hold keys and read the log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float wait;
		}

		public static readonly List<string> log = new List<string>();
		public static Action<string> print;
		public static string scene;
		// PlayerPrefs' stored values, for the host to keep between launches.
		public static Dictionary<string, int> prefs { get { return PlayerPrefs.ints; } }
		internal static string next;
		internal static List<GameObject> doomed = new List<GameObject>();
		static List<GameObject> objects = new List<GameObject>();
		static List<Routine> routines = new List<Routine>();
		static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static Dictionary<string, MethodInfo[]> methods = new Dictionary<string, MethodInfo[]>();
		static bool building, loose;

		public static void Reset(int width, int height)
		{
			log.Clear();
			scenes.Clear();
			Resources.assets.Clear();
			PlayerPrefs.ints.Clear();
			objects.Clear();
			routines.Clear();
			doomed.Clear();
			next = scene = null;
			Time.timeScale = 1;
			Input.held = Input.down = Input.up = false;
			Input.keys.Clear();
			Input.before.Clear();
			Random.source = new System.Random(0);
			Screen.width = width;
			Screen.height = height;
		}

		internal static void Write(string line)
		{
			log.Add(line);
			if (print != null) print(line);
		}

		public static void Scene(string name, Action build) { scenes[name] = build; }

		public static void Asset(string path, Object asset) { Resources.assets[path] = asset; }

		// Builds an object outside every scene, as a prefab.
		public static GameObject Prefab(Func<GameObject> make)
		{
			loose = true;
			try { return make(); } finally { loose = false; }
		}

		/// <summary>
		/// Scripts of the old scene get no OnDestroy here, unlike Unity; they simply stop being
		/// called.
		/// </summary>
		public static void Load(string name)
		{
			Write("load " + name);
			foreach (GameObject o in objects) o.inScene = false;
			objects.Clear();
			routines.Clear();
			scene = name;
			Action build;
			if (!scenes.TryGetValue(name, out build)) { Write("error: level '" + name + "' is not in the scene table"); return; }
			building = true;
			try { build(); } finally { building = false; }
			foreach (GameObject o in objects.ToArray()) Awaken(o);
		}

		// The active objects of the scene, in the order they were made.
		public static List<GameObject> Live()
		{
			return objects.FindAll(o => o.active);
		}

		public static void Pointer(Vector3 position, bool pressed)
		{
			Input.mousePosition = position;
			Input.down = pressed && !Input.held;
			Input.up = !pressed && Input.held;
			Input.held = pressed;
		}

		// Held during the next frame.
		public static void Key(KeyCode key) { Input.keys.Add(key); }

		/// <summary>
		/// deltaTime is the given step times timeScale, never a measured time. OnEnable, OnDisable
		/// and FixedUpdate are never called, unlike Unity.
		/// </summary>
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			List<MonoBehaviour> scripts = Scripts();
			Routine[] waiting = routines.ToArray();
			foreach (MonoBehaviour s in scripts)
				if (!s.started && Live(s)) { s.started = true; Call(s, "Start"); }
			foreach (MonoBehaviour s in scripts) if (Live(s)) Call(s, "Update");
			foreach (Routine r in waiting)
			{
				if (!Live(r.owner)) routines.Remove(r);
				else if ((r.wait -= Time.deltaTime) <= 1e-5f) Step(r);
			}
			foreach (MonoBehaviour s in scripts) if (Live(s)) Call(s, "LateUpdate");
			GUI.drawn.Clear();
			foreach (MonoBehaviour s in scripts) if (Live(s)) Call(s, "OnGUI");
			foreach (GameObject o in doomed)
			{
				foreach (Transform t in o.transform.Tree()) { objects.Remove(t.gameObject); t.gameObject.inScene = false; }
				o.transform.parent = null;
			}
			doomed.Clear();
			Input.down = Input.up = false;
			Input.before = Input.keys;
			Input.keys = new HashSet<KeyCode>();
			if (next != null) { string name = next; next = null; Load(name); }
		}

		// Every active script hears it, as OnApplicationPause or OnApplicationQuit.
		public static void Broadcast(string message, params object[] args)
		{
			foreach (MonoBehaviour s in Scripts()) if (Live(s)) Call(s, message, args);
		}

		static List<MonoBehaviour> Scripts()
		{
			return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		static bool Live(MonoBehaviour s)
		{
			return s.gameObject.inScene && s.gameObject.active;
		}

		internal static void Register(GameObject o)
		{
			if (loose) return;
			o.inScene = true;
			objects.Add(o);
		}

		// Awake, once, for each script of the object and its children that is now active.
		internal static void Awaken(GameObject root)
		{
			if (building) return;
			foreach (Transform t in root.transform.Tree())
				foreach (MonoBehaviour s in t.gameObject.components.OfType<MonoBehaviour>().ToArray())
					if (!s.awoken && Live(s)) { s.awoken = true; Call(s, "Awake"); }
		}

		static MethodInfo[] Methods(Type type, string name)
		{
			MethodInfo[] found;
			if (!methods.TryGetValue(type.FullName + "." + name, out found))
			{
				found = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.Where(m => m.Name == name && m.DeclaringType != typeof(object) && m.GetParameters().Length <= 1).ToArray();
				methods[type.FullName + "." + name] = found;
			}
			return found;
		}

		// Calls each method of that name on the script; an exception is logged, as Unity does.
		static object Call(MonoBehaviour s, string name, params object[] args)
		{
			object result = null;
			foreach (MethodInfo m in Methods(s.GetType(), name))
			{
				try { result = m.Invoke(s, m.GetParameters().Length == 0 ? null : args.Take(1).ToArray()); }
				catch (TargetInvocationException e) { Write("error: " + e.InnerException); }
			}
			return result;
		}

		internal static void Send(GameObject o, string name, object[] args)
		{
			MonoBehaviour[] receivers = o.components.OfType<MonoBehaviour>().Where(s => Methods(s.GetType(), name).Length > 0).ToArray();
			if (receivers.Length == 0) Write("error: SendMessage " + name + " has no receiver!");
			foreach (MonoBehaviour s in receivers) Call(s, name, args);
		}

		// Runs at once up to the first yield.
		internal static void StartCoroutine(MonoBehaviour owner, string name)
		{
			IEnumerator steps = Call(owner, name) as IEnumerator;
			if (steps == null) { Write("error: coroutine '" + name + "' couldn't be started!"); return; }
			Routine r = new Routine { owner = owner, steps = steps };
			routines.Add(r);
			Step(r);
		}

		static void Step(Routine r)
		{
			try
			{
				if (!r.steps.MoveNext()) { routines.Remove(r); return; }
				WaitForSeconds w = r.steps.Current as WaitForSeconds;
				r.wait = w == null ? 0 : w.seconds;
			}
			catch (Exception e)
			{
				routines.Remove(r);
				Write("error: " + e);
			}
		}

		// Copies the whole hierarchy; fields that point into the original point into the copy.
		internal static GameObject Copy(GameObject original, Action<Transform> place)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			List<Component> made = new List<Component>();
			foreach (Transform t in original.transform.Tree())
			{
				GameObject o = new GameObject(t == original.transform ? original.name + "(Clone)" : t.gameObject.name);
				o.tag = t.gameObject.tag;
				o.self = t.gameObject.self;
				map[t.gameObject] = o;
				map[t] = o.transform;
				o.transform.localPosition = t.localPosition;
				o.transform.localScale = t.localScale;
				o.transform.rotation = t.rotation;
				if (t.parent != null && map.ContainsKey(t.parent)) o.transform.parent = (Transform)map[t.parent];
				foreach (Component c in t.gameObject.components)
				{
					if (c is Transform) continue;
					Component copy = (Component)c.Clone();
					copy.gameObject = o;
					MonoBehaviour s = copy as MonoBehaviour;
					if (s != null) s.awoken = s.started = false;
					o.components.Add(copy);
					map[c] = copy;
					made.Add(copy);
				}
			}
			foreach (Component c in made)
				for (Type type = c.GetType(); type != typeof(Component); type = type.BaseType)
					foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						Object value = f.GetValue(c) as Object;
						if (value != null && map.ContainsKey(value)) f.SetValue(c, map[value]);
					}
			GameObject root = (GameObject)map[original];
			if (place != null) place(root.transform);
			Awaken(root);
			return root;
		}
	}
}
