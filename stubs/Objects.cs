// Stand-in for Unity 4's object model (UnityEngine): Object, GameObject, Component, Transform,
// MonoBehaviour and the components the scripts use. Plain C#, no engine behind it; Engine.cs runs it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Only GameObjects can be copied here, and any other Object fails the cast, while Unity
		/// also clones components and assets.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			return Engine.Copy((GameObject)original, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Copy((GameObject)original, t => { t.localPosition = position; t.rotation = rotation; });
		}

		// The object and its children go at the end of the frame.
		public static void Destroy(Object obj)
		{
			Engine.doomed.Add((GameObject)obj);
		}

		internal Object Clone()
		{
			return (Object)MemberwiseClone();
		}

		public override string ToString()
		{
			return name;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool self = true;
		internal bool inScene;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.Register(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return GetComponent<Transform>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		// Active with all its parents; setting it sets only its own flag.
		public bool active
		{
			get { return self && (transform.parent == null || transform.parent.gameObject.active); }
			set { self = value; Engine.Awaken(this); }
		}

		public void SetActiveRecursively(bool state)
		{
			foreach (Transform t in transform.Tree()) t.gameObject.self = state;
			Engine.Awaken(this);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public void SendMessage(string methodName)
		{
			Engine.Send(this, methodName, new object[0]);
		}

		public void SendMessage(string methodName, object value)
		{
			Engine.Send(this, methodName, new[] { value });
		}

		/// <summary>
		/// Matches the name only, while Unity also accepts a path with slashes.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Engine.Live().Find(o => o.name == name);
		}

		/// <summary>
		/// A tag that is not defined gives null here, where Unity throws.
		/// </summary>
		public static GameObject FindWithTag(string tag)
		{
			return Engine.Live().Find(o => o.tag == tag);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindWithTag(tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.Live().FindAll(o => o.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Camera camera { get { return gameObject.camera; } }
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;
		internal List<Transform> children = new List<Transform>();
		Transform up;

		// Host side: a new parent keeps the local position.
		public Transform parent
		{
			get { return up; }
			set { if (up != null) up.children.Remove(this); up = value; if (value != null) value.children.Add(this); }
		}

		public Vector3 position
		{
			// Parent rotation and scale are ignored here, while Unity applies both.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Transform FindChild(string name)
		{
			return children.Find(c => c.gameObject.name == name);
		}

		internal IEnumerable<Transform> Tree()
		{
			yield return this;
			foreach (Transform c in children.ToArray())
				foreach (Transform t in c.Tree()) yield return t;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		public void StartCoroutine(string methodName)
		{
			Engine.StartCoroutine(this, methodName);
		}
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class Collider : Component
	{
	}

	// A box of size round its object's position.
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }
		// Host side: the last one-shot, for printing.
		public AudioClip shot;

		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { shot = clip; }
	}

	public class Animation : Component
	{
		// Host side: the last clip played, for printing.
		public string playing;

		public void Play(string animation) { playing = animation; }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip : Object
	{
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class RequireComponent : Attribute
	{
		public RequireComponent(Type type) { }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
