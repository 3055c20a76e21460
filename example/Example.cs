// The host's commands: tap, press, release, wait, key, pause, resume, quit, load, show; frames are 1/30 s.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static partial class Example
{
	/// <summary>
	/// Every command advances time in steps of this size; at 30 steps a second, wait 0.5 runs 15
	/// frames.
	/// </summary>
	public const float frame = 1f / 30;

	// Registers the scenes, prefabs and blank art, on a screen of that size.
	public static void Setup(int width, int height)
	{
		Engine.Reset(width, height);
		Engine.Scene("TopScene", TopScene);
		Engine.Scene("GameScene", GameScene);
		Engine.Scene("ScoreScene", ScoreScene);
		Engine.Scene("SplashScene", SplashScene);
		Engine.Scene("CollectionScene", CollectionScene);
		Engine.Scene("CollectinDetail", CollectinDetail);
		Engine.Scene("info", Info);
		// Built through Engine.Prefab, so the plane stays out of every scene; the enemy and
		// countdown prefabs below are kept out the same way.
		Engine.Asset("Prefab/number", Engine.Prefab(() => Plane("number", 0, 0, 0)));
		Engine.Asset("Prefab/GameScene/enemy", Engine.Prefab(Enemy));
		Engine.Asset("Prefab/GameScene/CountDown", Engine.Prefab(CountDown));
		// Dynamic digits run 0 to 9, while the game's stage numbers run 1 to 10.
		for (int i = 0; i <= 9; i++) Art<Material>("Materials/DynamicNumber/number" + i);
		for (int i = 1; i <= 10; i++) Art<Material>("Materials/GameScene/Number/number" + i);
		for (int i = 1; i <= 5; i++)
		{
			Art<Material>("Materials/GameScene/Stand/stand" + i);
			Art<Material>("Materials/GameScene/Stand/stand" + i + "Hit");
			Art<Texture2D>("Materials/GameScene/back" + i);
			Art<Texture2D>("Materials/GameScene/back" + i + "_renda");
			Art<Texture2D>("Materials/GameScene/back" + i + "_win");
			Art<Texture2D>("Materials/GameScene/back_0" + i + "_serifu");
			Art<AudioClip>("audio/bgm" + i);
		}
		Art<Material>("Materials/GameScene/Gion/gion1");
		Art<Material>("Materials/GameScene/Gion/gion2");
		Art<Material>("Materials/GameScene/NemberStage/numberStage");
		Art<Material>("Materials/GameScene/NemberStage/targetNumberStage");
		Art<Texture2D>("Materials/GameScene/bad_4s");
		Art<Texture2D>("Materials/GameScene/taptonextstage");
		Art<Texture2D>("Texture/game_bar_back");
		Art<Texture2D>("Texture/game_bar");
		// Six collection entries with three pictures each, 18 textures in all.
		for (int i = 1; i <= 6; i++)
			foreach (string page in new[] { "before" + i, "after" + i + "a", "after" + i + "b" })
				Art<Texture2D>("Texture/CollectionImage/" + page);
	}

	static void Art<T>(string path) where T : UnityEngine.Object, new()
	{
		// Each blank asset is named after the last path segment, so "Materials/GameScene/back1" is
		// called back1 when Show prints it.
		Engine.Asset(path, new T { name = path.Substring(path.LastIndexOf('/') + 1) });
	}

	// Runs one command; false once the application has quit.
	public static bool Run(string line)
	{
		// Anything after # is dropped and the rest is split on whitespace with empty entries
		// removed: "tap start  # go" gives tap and start. A blank or comment-only line does
		// nothing and keeps the session going.
		string[] a = line.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0) return true;
		switch (a[0])
		{
			// tap is a press frame followed by a release frame; press and release take one frame
			// each.
			case "tap": Touch(a, true, false); break;
			case "press": Touch(a, true); break;
			case "release": Touch(a, false); break;
			// Invariant culture, so 0.5 parses the same whatever the machine's locale.
			case "wait": Wait(float.Parse(a[1], CultureInfo.InvariantCulture)); break;
			// The key is added for one frame only, which is what GetKeyDown needs to see it as
			// newly down.
			case "key": Engine.Key((KeyCode)Enum.Parse(typeof(KeyCode), a[1])); Engine.Frame(frame); break;
			case "pause": Engine.Broadcast("OnApplicationPause", true); break;
			case "resume": Engine.Broadcast("OnApplicationPause", false); break;
			// false ends the host's read loop, so no later input is run.
			case "quit": Engine.Broadcast("OnApplicationQuit"); return false;
			case "load": Engine.Load(a[1]); break;
			case "show": Show(); break;
			default: Console.WriteLine("unknown command: " + line); break;
		}
		return true;
	}

	public static void Wait(float seconds)
	{
		// Rounded to whole frames: 0.1 s gives 3 frames, and anything under half a frame runs
		// none.
		for (int i = (int)Math.Round(seconds / frame); i > 0; i--) Engine.Frame(frame);
	}

	// One frame with the pointer on the target and the button pressed or released, in that order.
	static void Touch(string[] a, params bool[] presses)
	{
		Vector3? point = Point(a);
		// With nothing found, no frame runs and the pointer stays where it was.
		if (point == null) { Console.WriteLine("nothing to touch: " + string.Join(" ", a.Skip(1))); return; }
		foreach (bool pressed in presses)
		{
			Engine.Pointer(point.Value, pressed);
			Engine.Frame(frame);
		}
	}

	// An active object by name, else the newest by tag (an enemy: its target), else a screen point X Y.
	static Vector3? Point(string[] a)
	{
		// Three tokens are a raw screen point X Y, used without any lookup.
		if (a.Length == 3) return new Vector3(float.Parse(a[1], CultureInfo.InvariantCulture), float.Parse(a[2], CultureInfo.InvariantCulture), 0);
		// Names and tags need the main camera to turn a world position into a screen point.
		if (a.Length != 2 || Camera.main == null) return null;
		// Live keeps creation order, so the last tagged object is the newest one.
		GameObject o = GameObject.Find(a[1]) ?? GameObject.FindGameObjectsWithTag(a[1]).LastOrDefault();
		if (o == null) return null;
		// A child called target is preferred, as on the enemy prefab; otherwise the object's own
		// position is used.
		Transform target = o.transform.FindChild("target");
		Vector3 p = Camera.main.WorldToScreenPoint((target ?? o.transform).position);
		return new Vector3(p.x, p.y, 0);
	}

	static void Show()
	{
		Console.WriteLine("scene " + Engine.scene + ", time scale " + Time.timeScale);
		foreach (GameObject o in Engine.Live())
		{
			Renderer r = o.renderer;
			if (r != null && r.material != null)
				Console.WriteLine("  " + o.name + ": " + r.material
					+ (r.material.mainTexture != null ? ", texture " + r.material.mainTexture : "")
					+ (r.material.color.a != 1 ? ", alpha " + r.material.color.a : "")
					+ " at " + o.transform.position);
			if (o.audio != null)
				Console.WriteLine("  audio " + o.name + ": " + o.audio.clip + (o.audio.isPlaying ? " playing" : " paused")
					+ (o.audio.shot != null ? ", last shot " + o.audio.shot : ""));
		}
		// GUI.drawn holds what the last frame's OnGUI calls drew.
		if (GUI.drawn.Count > 0) Console.WriteLine("  gui: " + string.Join(", ", GUI.drawn));
	}
}
