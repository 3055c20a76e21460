/*
 * Checks the title scene: its buttons, the best score display, ads and icons, the exit dialog
 * count and the background chosen for 3:2 screens. Buttons act only when released over themselves,
 * and then log a load, a url or a plugin call. Each start raises playCount modulo 3, and the start
 * that brings it back to zero shows the exit dialog.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TitleTests : Play
{
	[Fact]
	public void StartLoadsTheGameOnlyWhenReleasedOnTheButton()
	{
		// Releasing at 5 5, off the button, loads nothing and returns the button to its off
		// texture.
		Run("load TopScene", "press start", "release 5 5");
		Assert.Equal("load TopScene", LastLoad());
		Assert.Equal("offTexture", Texture("start"));
		Run("tap start");
		Assert.Equal("load GameScene", LastLoad());
	}

	[Fact]
	public void CollectionAndExplanationLoadTheirScenes()
	{
		Run("load TopScene", "tap collection");
		Assert.Equal("load CollectionScene", LastLoad());
		Run("load TopScene", "tap explanation");
		Assert.Equal("load info", LastLoad());
	}

	[Fact]
	public void BestScoreShowsOneDigitEachFurtherLeft()
	{
		PlayerPrefs.SetInt("highScore", 472);
		Run("load TopScene", "wait 0.1");
		GameObject[] digits = Digits();
		Assert.Equal(new[] { "number2", "number7", "number4" }, digits.Select(d => d.renderer.material.name));
		// Digits come ones digit first, each further left: 472 gives 2, 7, 4 with falling x, and a
		// best of 0 still shows one digit.
		Assert.True(digits[0].transform.position.x > digits[1].transform.position.x);
		Assert.True(digits[1].transform.position.x > digits[2].transform.position.x);
		PlayerPrefs.SetInt("highScore", 0);
		Run("load TopScene", "wait 0.1");
		Assert.Equal(new[] { "number0" }, Digits().Select(d => d.renderer.material.name));
	}

	[Fact]
	public void AdsAreMadeOnceAndIconsFollowTheScene()
	{
		Run("load TopScene", "wait 0.1");
		Assert.Single(GameObject.FindGameObjectsWithTag("Ad"));
		Assert.Contains("ad init YOUR_MEDIA_ID 1 30", Engine.log);
		Assert.Contains("android com.garvolio.imoblieiconplugin.IconController.createAdIcon(activity, 0, 0, 1234567899, 5, 0, 851, 0, 0, 0, 0, False, False)", Engine.log);
		foreach (string scene in new[] { "TopScene", "GameScene", "CollectionScene", "CollectinDetail", "info", "ScoreScene" })
		{
			Run("load " + scene);
			// The ad icon is enabled only on the title and score scenes and disabled on the rest.
			bool on = scene == "TopScene" || scene == "ScoreScene";
			Assert.Equal("android com.garvolio.imoblieiconplugin.IconController.enableAdIcon(activity, 1234567899, " + on + ")", Logged("android com.garvolio.imoblieiconplugin").Last());
		}
	}

	[Fact]
	public void ExitDialogOnEveryThirdStartAndOnTheKeys()
	{
		for (int start = 1; start <= 6; start++)
		{
			Run("load TopScene", "wait 0.1");
			// Integer division counts the dialogs: starts 1 and 2 give none, 3 to 5 give one, and
			// 6 gives two.
			Assert.Equal(start / 3, Logged("android com.garvolio.aidplugin.AidPlugin.showExitDialog").Length);
			Assert.Equal(start / 3, Logged("android com.garvolio.aidplugin.AidPlugin.createAid(activity, YOUR_AID_ID)").Length);
			Assert.Equal(start % 3, PlayerPrefs.GetInt("playCount"));
		}
		Run("key Escape", "key Escape", "key Escape", "key Menu", "key Home");
		// The six starts left two dialogs, so the five key presses add three.
		Assert.Equal(5, Logged("android com.garvolio.aidplugin.AidPlugin.showExitDialog").Length);
		Run("pause", "resume", "quit");
		// Each of the last three log lines is cut from character 41 to its first parenthesis,
		// leaving just the method name.
		Assert.Equal(new[] { "stopPreloading", "startPreloading", "stopPreloading" },
			Engine.log.Skip(Engine.log.Count - 3).Select(l => l.Substring(41, l.IndexOf('(') - 41)));
	}

	[Fact]
	public void AffiliateLogsTheShopAddress()
	{
		Run("load TopScene", "tap affiliate");
		Assert.StartsWith("url http://", Engine.log.Last());
		Assert.Contains("YOUR_AFFILIATE_ID", Engine.log.Last());
	}

	[Fact]
	public void RankingAndAppWallOpenAndTurnOff()
	{
		Run("load TopScene", "tap ranking");
		Assert.StartsWith("android com.gogame.gamefeatscoreboardplugin.ScoreBoardAppPlugin.showScoreBoard(activity, ", Engine.log.Last());
		Assert.Equal("offTexture", Texture("ranking"));
		Run("tap goodApp");
		Assert.Equal("android jp.basicinc.gamefeat.android.sdk.controller.GameFeatAppController.show(activity)", Engine.log.Last());
		Assert.Equal("offTexture", Texture("goodApp"));
	}

	[Theory]
	[InlineData(640, 960, true, 1.86f, 0.658f)]
	[InlineData(720, 1280, false, 1.195215f, 0.76f)]
	public void ThreeToTwoScreensShowTheFourSBackgrounds(int width, int height, bool swapped, float x, float z)
	{
		// Replaces the constructor's 720 by 1280 setup; at 640 by 960 each scene shows bgPlane4s
		// instead of bgPlane, and the first score digit sits at the given x and z.
		Example.Setup(width, height);
		foreach (string scene in new[] { "TopScene", "ScoreScene", "SplashScene", "info", "GameScene" })
		{
			Run("load " + scene);
			Assert.Equal(swapped, Find("bgPlane") == null);
			Assert.Equal(swapped, Find("bgPlane4s") != null);
		}
		Run("wait 4.1", "tap 1");
		Vector3 digit = Digits()[0].transform.position;
		Assert.Equal(new[] { x, 1, z }, new[] { digit.x, digit.y, digit.z });
		Run("load SplashScene", "wait 2.1");
		Assert.Equal("load ScoreScene", LastLoad());
	}

	[Fact]
	public void ViewportCameraFollowsItsCorners()
	{
		Run("load TopScene", "wait 0.1");
		Camera viewport = Find("viewportCamera").camera;
		// Compared within 1e-3 by Near.
		Assert.Equal(new[] { 0.25, 0.25, 0.5, 0.5 }, new double[] { viewport.rect.x, viewport.rect.y, viewport.rect.width, viewport.rect.height }, new Near());
		// Rounded to three decimal places before comparing.
		Assert.Equal(0.5, viewport.orthographicSize, 3);
	}

	class Near : System.Collections.Generic.IEqualityComparer<double>
	{
		public bool Equals(double a, double b) { return System.Math.Abs(a - b) < 1e-3; }
		/// <summary>
		/// Every value hashes alike, so the 1e-3 tolerance in Equals alone decides.
		/// </summary>
		public int GetHashCode(double d) { return 0; }
	}
}
