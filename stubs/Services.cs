// Stand-in for Unity 4's services (UnityEngine): Time, Screen, Input, PlayerPrefs (in memory),
// Resources (what the host registered), Application, Debug, Camera, Physics (box colliders only),
// GUI (drawing is kept for printing) and AndroidJavaClass (calls are logged; no Android behind it).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
	}

	/// <summary>
	/// Only these three keys exist here; Unity's KeyCode has many more.
	/// </summary>
	public enum KeyCode { Escape, Menu, Home }

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
		internal static bool held, down, up;
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();

		/// <summary>
		/// Only the left button, 0, can ever be down here.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key) && !before.Contains(key); }
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { int v; return ints.TryGetValue(key, out v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class Resources
	{
		internal static Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static Object Load(string path) { Object o; assets.TryGetValue(path, out o); return o; }
	}

	public enum RuntimePlatform { Android }

	public static class Application
	{
		/// <summary>
		/// Always Android here, whatever the machine runs.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		// The level loads at the end of the frame.
		public static void LoadLevel(string name) { Engine.next = name; }

		public static void OpenURL(string url) { Engine.Write("url " + url); }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Write(message.ToString()); }
	}

	// Orthographic only.
	public class Camera : Component
	{
		public float orthographicSize = 5;
		public Rect rect = new Rect(0, 0, 1, 1);

		public static Camera main
		{
			get { GameObject o = Engine.Live().Find(g => g.tag == "MainCamera" && g.camera != null); return o == null ? null : o.camera; }
		}

		Vector3 Axis(float x, float y, float z) { return transform.rotation * new Vector3(x, y, z); }
		float HalfWidth { get { return orthographicSize * Screen.width * rect.width / (Screen.height * rect.height); } }

		public Ray ScreenPointToRay(Vector3 p)
		{
			float vx = (p.x / Screen.width - rect.x) / rect.width * 2 - 1;
			float vy = (p.y / Screen.height - rect.y) / rect.height * 2 - 1;
			return new Ray(transform.position + Axis(1, 0, 0) * (vx * HalfWidth) + Axis(0, 1, 0) * (vy * orthographicSize), Axis(0, 0, 1));
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 d = p - transform.position;
			float vx = Vector3.Dot(d, Axis(1, 0, 0)) / HalfWidth / 2 + 0.5f;
			float vy = Vector3.Dot(d, Axis(0, 1, 0)) / orthographicSize / 2 + 0.5f;
			return new Vector3((rect.x + vx * rect.width) * Screen.width, (rect.y + vy * rect.height) * Screen.height, Vector3.Dot(d, Axis(0, 0, 1)));
		}
	}

	public static class Physics
	{
		// The nearest active box that the ray crosses within the distance.
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			float best = distance;
			foreach (GameObject o in Engine.Live())
			{
				BoxCollider box = o.GetComponent<BoxCollider>();
				if (box == null) continue;
				Vector3 c = o.transform.position, h = box.size * 0.5f;
				float near = 0, far = best;
				if (Slab(ray.origin.x, ray.direction.x, c.x - h.x, c.x + h.x, ref near, ref far)
					&& Slab(ray.origin.y, ray.direction.y, c.y - h.y, c.y + h.y, ref near, ref far)
					&& Slab(ray.origin.z, ray.direction.z, c.z - h.z, c.z + h.z, ref near, ref far)
					&& near < best)
				{
					best = near;
					hit.collider = box;
				}
			}
			return hit.collider != null;
		}

		static bool Slab(float o, float d, float min, float max, ref float near, ref float far)
		{
			if (Math.Abs(d) < 1e-6f) return o >= min && o <= max;
			float a = (min - o) / d, b = (max - o) / d;
			near = Math.Max(near, Math.Min(a, b));
			far = Math.Min(far, Math.Max(a, b));
			return near <= far;
		}
	}

	public enum ScaleMode { StretchToFill }

	public static class GUI
	{
		public static Color color;
		static Stack<float> groups = new Stack<float>();
		// Host side: what was drawn this frame, texture and the width its group leaves it.
		public static List<string> drawn = new List<string>();

		public static void BeginGroup(Rect position) { groups.Push(position.width); }
		public static void EndGroup() { groups.Pop(); }

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			drawn.Add(image + " " + Math.Min(position.width, groups.Count == 0 ? position.width : groups.Peek() - position.x));
		}
	}

	public class AndroidJavaObject
	{
		public override string ToString() { return "activity"; }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		string className;

		public AndroidJavaClass(string className) { this.className = className; }

		/// <summary>
		/// The field name is ignored and a blank object is returned, since no Java runs here.
		/// </summary>
		public T GetStatic<T>(string fieldName) where T : AndroidJavaObject, new() { return new T(); }

		public void CallStatic(string methodName, params object[] args)
		{
			Engine.Write("android " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}
	}
}
