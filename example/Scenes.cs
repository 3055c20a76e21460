// The scenes and prefabs, as Unity's scene files would hold them: the objects each script looks up,
// by the names, tags, children and fields the scripts use. Cameras look down (+z is up on the
// screen); backgrounds lie at y 0 with a collider over the view, buttons and enemies stand above.
using System;
using System.Reflection;
using UnityEngine;

public static partial class Example
{
	/// <summary>
	/// The position is set before the parent, and a new parent keeps the local position, so x, y
	/// and z are offsets from the parent.
	/// </summary>
	static GameObject Obj(string name, float x, float y, float z, GameObject parent = null)
	{
		GameObject o = new GameObject(name);
		o.transform.localPosition = new Vector3(x, y, z);
		if (parent != null) o.transform.parent = parent.transform;
		return o;
	}

	static GameObject Plane(string name, float x, float y, float z, GameObject parent = null)
	{
		GameObject o = Obj(name, x, y, z, parent);
		o.AddComponent<Renderer>().material = new Material { name = name };
		return o;
	}

	/// <summary>
	/// Thin in y, since cameras look down the y axis; width runs along x and depth along z, the
	/// screen's horizontal and vertical.
	/// </summary>
	static GameObject Box(GameObject o, float width, float depth)
	{
		o.AddComponent<BoxCollider>().size = new Vector3(width, 0.1f, depth);
		return o;
	}

	/// <summary>
	/// Buttons stand at y 1 over backgrounds at y 0, so a ray from a camera at y 10 meets the
	/// button first.
	/// </summary>
	static GameObject Button(string name, float x, float z, GameObject parent = null)
	{
		return Box(Plane(name, x, 1, z, parent), 1.2f, 0.6f);
	}

	/// <summary>
	/// The flag is cleared while the scene is being built, when Awaken does nothing, so the
	/// object's scripts wake only once it is turned on later.
	/// </summary>
	static GameObject Hidden(GameObject o)
	{
		o.active = false;
		return o;
	}

	/// <summary>
	/// 20 by 20 covers any view here: a size-5 camera on a 720 by 1280 screen sees 5.625 by 10.
	/// </summary>
	static GameObject Background(string name)
	{
		return Box(Plane(name, 0, 0, 0), 20, 20);
	}

	/// <summary>
	/// The MainCamera tag is what Camera.main looks for, and y 10 keeps the camera above every
	/// plane and button.
	/// </summary>
	static GameObject MainCamera(string name, float z, float size)
	{
		GameObject o = Obj(name, 0, 10, z);
		o.tag = "MainCamera";
		o.transform.rotation = Quaternion.Euler(new Vector3(90, 0, 0));
		o.AddComponent<Camera>().orthographicSize = size;
		return o;
	}

	// Adds the script with blank art, named after the field, in each of its material, texture and clip fields.
	static T Script<T>(GameObject o) where T : MonoBehaviour, new()
	{
		// Only public fields of exactly these three types are filled, and a Texture field gets a
		// Texture2D.
		T s = o.AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields())
			if (f.FieldType == typeof(Material) || f.FieldType == typeof(Texture) || f.FieldType == typeof(AudioClip))
			{
				UnityEngine.Object art = (UnityEngine.Object)Activator.CreateInstance(f.FieldType == typeof(Texture) ? typeof(Texture2D) : f.FieldType);
				art.name = f.Name;
				f.SetValue(s, art);
			}
		return s;
	}

	static void TopScene()
	{
		MainCamera("Main Camera", 0, 5);
		GameObject bg4s = Hidden(Background("bgPlane4s"));
		// The hidden bgPlane4s is handed over as a field, since Find only sees active objects.
		Script<topScene>(Background("bgPlane")).bgplane4s = bg4s;
		Script<start>(Button("start", 0, -0.5f));
		Script<collection>(Button("collection", 0, -2));
		Script<explanation>(Button("explanation", 0, -3.5f));
		Script<MaxScore>(Obj("maxScore", 0, 0, 0));
		Script<affiliate>(Button("affiliate", -1.8f, 3.5f));
		Script<ranking>(Button("ranking", -1.5f, -4.5f));
		Script<goodApp>(Button("goodApp", 1.5f, -4.5f));
		// Engine.Prefab runs the builder at once but keeps the ad out of the scene, so the ad
		// exists only as the object held in AdPrefab.
		Script<AdsManager>(Obj("adsManager", 0, 0, 0)).AdPrefab = Engine.Prefab(() =>
		{
			GameObject ad = Obj("Ad", 0, 0, 0);
			ad.tag = "Ad";
			AdController c = Script<AdController>(ad);
			c.mediaId = "YOUR_MEDIA_ID";
			c.spotId = 1;
			c.rotationTime = 30;
			return ad;
		});
		GameObject aid = Obj("aid", 0, 0, 0);
		Script<AidAdContoller>(aid).aid_id = "YOUR_AID_ID";
		Script<AndroidBackBtn>(aid);
		// Left untagged, so Camera.main still finds the Main Camera.
		GameObject viewport = Obj("viewportCamera", 0, 10, 0);
		viewport.AddComponent<Camera>();
		UIViewport v = Script<UIViewport>(viewport);
		// 1.40625 is 2.5 times 720/1280: the corners of a box 5 units tall at the default screen's
		// aspect ratio.
		v.topLeft = Obj("topLeft", -1.40625f, 0, 2.5f).transform;
		v.bottomRight = Obj("bottomRight", 1.40625f, 0, -2.5f).transform;
	}

	static GameObject Enemy()
	{
		GameObject e = Obj("enemy", 0, 0, 0);
		Script<EnemyState>(e);
		// A tap aimed at the target child comes straight down from the camera and crosses the
		// number box first (top at y 0.35), then numberStage, then target.
		Box(Plane("number", 0, 0.3f, 0, e), 0.3f, 0.3f);
		Plane("gion", 0, 0.3f, 0, e);
		Box(Plane("numberStage", 0, 0.2f, 0, e), 0.4f, 0.4f);
		Plane("stand", 0, 0.1f, 0, e);
		Box(Obj("target", 0, 0.1f, 0, e), 0.4f, 0.4f);
		return e;
	}

	static GameObject CountDown()
	{
		GameObject root = Obj("CountDown", 0, 2, -1.5f);
		CountdownScript c = Script<CountdownScript>(root);
		c.countdown = Plane("countdown", 0, 0, 0, root);
		c.countStart = Plane("countStart", 0, 0, 0, root);
		return root;
	}

	static GameObject Renda(string name)
	{
		GameObject renda = Hidden(Obj(name, 0, 2, -4.5f));
		// Both renda copies hold a child with this name and tag; lookups see only the child whose
		// parent is active.
		Button("rendaBtn", 0, 0, renda).tag = "rendaBtn";
		return renda;
	}

	static void GameScene()
	{
		// Size 3.5 centred at z -1.5 shows z from -5 to 2.
		GameObject cam = MainCamera("MainCamera", -1.5f, 3.5f);
		cam.AddComponent<AudioSource>();
		GameObject bg4s = Hidden(Background("bgPlane4s"));
		GameObject bg = Background("bgPlane");
		Script<gameSceneBgplane>(bg);
		// At y 3 with a 20 by 20 box, the splash lies over every other collider while it is shown
		// and takes all taps.
		GameObject splash = Hidden(Box(Plane("specialSplash", 0, 3, -1.5f), 20, 20));
		GameObject cutinStage = Hidden(Obj("cutinStage", 0, 2, -1.5f));
		GameObject cutinObj = Plane("cutinObj", 0, 0, 0, cutinStage);
		cutinObj.AddComponent<Animation>();
		GameObject pose = Obj("poseMenu", 0, 0, 0);
		Button("stopButton", 1.6f, 1.6f, pose);
		GameObject menu = Obj("menu", 0, 1.5f, 0, pose);
		Button("startButton", 0, -1, menu);
		Button("titleButton", 0, -2.5f, menu);
		CountDown();
		Script<CommentScript>(Plane("comment", -1, 0.5f, 1.5f));
		Script<ImobileIconFalse>(Obj("imobileIcon", 0, 0, 0));

		// The camera is the scene's first object, so its scripts run before all others each frame
		// and in the order they are added: GameMaster, TimeLife, Timer, CutInEffect, FinishGame,
		// PoseMenuScript.
		GameMaster master = Script<GameMaster>(cam);
		master.missplane = Hidden(Plane("missplane", 0, 2.5f, -1.5f));
		master.bgplane4s = bg4s;
		master.bgplane = bg;
		master.rendaObj = Renda("rendaObj");
		master.rendaObjAndroid = Renda("rendaObjAndroid");
		master.starplatinum = Hidden(Plane("starplatinum", -1.5f, 0.5f, -4.5f));
		// Script gave these clips blank names taken from their fields; here they are renamed to
		// match the registered art.
		master.bgmClip.name = "bgm1";
		master.audioClipHit.name = "hit";
		Script<TimeLife>(cam);
		Script<Timer>(cam);
		CutInEffect cutin = Script<CutInEffect>(cam);
		cutin.cutinStage = cutinStage;
		cutin.cutinObj = cutinObj;
		cutin.specialSplash = splash;
		cutin.bgplane = bg;
		Script<FinishGame>(cam).specialSplash = splash;
		Script<PoseMenuScript>(cam).poseMenu = pose;
	}

	static void ScoreScene()
	{
		MainCamera("Main Camera", 0, 5);
		GameObject bg4s = Hidden(Background("bgPlane4s"));
		Script<scoreScene>(Background("bgPlane")).bgplane4s = bg4s;
		GameObject result = Obj("result", 0, 0, 0);
		Hidden(Plane("bestScore", 0, 1, 1, result));
		Script<resulScore>(result);
		GameObject buttons = Obj("buttons", 0, 0, 0);
		Button("retry", -1.2f, -2, buttons);
		Button("goodApp", 1.2f, -2, buttons);
		Button("top", -1.2f, -3.5f, buttons);
		Button("ranking", 1.2f, -3.5f, buttons);
		Script<scoreButtonManage>(buttons);
	}

	static void SplashScene()
	{
		MainCamera("Main Camera", 0, 5);
		GameObject bg4s = Hidden(Background("bgPlane4s"));
		Background("bgPlane");
		Script<splashScene>(Plane("splash", 0, 0.5f, 0)).bgplane4s = bg4s;
	}

	static void CollectionScene()
	{
		MainCamera("Main Camera", 0, 5);
		Background("bgPlane");
		CollectionScript c = Script<CollectionScript>(Obj("collection", 0, 0, 0));
		GameObject[] locks = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			// Two columns and three rows, with integer i / 2 picking the row: i 0 gives (-1, 2.5),
			// i 3 gives (1, 0.5) and i 5 gives (1, -1.5).
			float x = i % 2 == 0 ? -1 : 1, z = 2.5f - i / 2 * 2;
			Button("stage" + (i + 1), x, z);
			// Lock planes sit at y 1.5 over the stage buttons but have no collider, so taps pass
			// through to the button.
			locks[i] = Plane("loc" + (i + 1), x, 1.5f, z);
		}
		c.loc1 = locks[0]; c.loc2 = locks[1]; c.loc3 = locks[2];
		c.loc4 = locks[3]; c.loc5 = locks[4]; c.loc6 = locks[5];
		Script<BackScript>(Button("back", 0, -4));
		Script<ImobileIconFalse>(Obj("imobileIcon", 0, 0, 0));
	}

	static void CollectinDetail()
	{
		MainCamera("Main Camera", 0, 5);
		Script<CollectinDetailBgPlane>(Background("bgPlane"));
		Script<ChengeNameScript>(Plane("namePlate", 0, 0.5f, 4));
		Script<buttonManageCollection>(Obj("buttons", 0, 0, 0)).Clothes = Plane("Clothes", 0, 0.5f, 0.5f);
		Button("purasuButton", 1.8f, -3.5f);
		Button("minasuButton", -1.8f, -3.5f);
		Button("backButton", 0, -4.3f);
		Script<ImobileIconFalse>(Obj("imobileIcon", 0, 0, 0));
	}

	static void Info()
	{
		MainCamera("Main Camera", 0, 5);
		GameObject bg4s = Hidden(Background("bgPlane4s"));
		// Both backgrounds share the bgplane tag, and tag lookups return only active objects; a
		// single-result lookup returns the first one created.
		bg4s.tag = "bgplane";
		Script<backChange>(bg4s);
		GameObject bg = Background("bgPlane");
		bg.tag = "bgplane";
		Script<backChange>(bg);
		GameObject buttons = Obj("buttons", 0, 0, 0);
		Button("backPage", -1.5f, -3.5f, buttons);
		Button("nextPage", 1.5f, -3.5f, buttons);
		Button("top", 0, -4.5f, buttons);
		Script<buttonManage>(buttons).bgplane4s = bg4s;
		Script<Description>(Obj("description", 0, 0, 0));
	}
}
