/*
 * Plays GameScene through text commands: after a countdown of about four seconds, numbered enemies
 * come in waves and must be tapped in rising order while a bar drains and refills. Enemies are
 * found by their EnemyState component, those still standing by an active number child, and the
 * bar's width is read from the GUI.drawn text. PlayTo taps through waves, bonus rounds and stage
 * splashes until a score is met, and the facts then check scores, stages, PlayerPrefs keys,
 * textures, sounds and logged plugin calls.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : Play
{
	/// <summary>
	/// Every enemy's x must be one of these positions.
	/// </summary>
	static readonly float[] locationsX = { 1.31f, 0.07f, 0.32f, 1.27504f, 0.8126462f, -0.35f, -1.01f, 1.233f, -1.402583f, -1.31f };

	static GameObject[] Enemies() { return Engine.Live().Where(o => o.GetComponent<EnemyState>() != null).ToArray(); }

	// The enemies of the wave not yet hit, in order.
	static GameObject[] Standing()
	{
		// Tags carry the enemy numbers; parsing them keeps 10 after 9, where a string sort would
		// put it after 1.
		return Enemies().Where(o => o.transform.FindChild("number").gameObject.active).OrderBy(o => int.Parse(o.tag)).ToArray();
	}

	static float Bar()
	{
		string bar = GUI.drawn.FirstOrDefault(d => d.StartsWith("game_bar "));
		// The prefix "game_bar " is nine characters, so "game_bar 260" yields 260; -1 means no bar
		// is drawn.
		return bar == null ? -1 : float.Parse(bar.Substring(9));
	}

	static AudioSource Sound() { return Find("MainCamera").audio; }

	// Taps the next enemy, the rapid-tap button or the splash to the next stage, until the score is reached.
	static void PlayTo(int score)
	{
		// Stopping once the scene changes keeps a lost game from looping; the rapid-tap button is
		// tried first, then the lowest standing enemy, then the splash, which is tapped only when
		// its tag is specialSplash.
		while (GameinfoScript.getScore() < score && Engine.scene == "GameScene")
		{
			GameObject splash = Find("specialSplash");
			if (Find("rendaBtn") != null) Run("tap rendaBtn");
			else if (Standing().Length > 0) Run("tap " + Standing()[0].tag);
			else if (splash != null && splash.tag == "specialSplash") Run("tap specialSplash");
			else Run("wait 0.1");
		}
	}

	[Fact]
	public void CountdownBringsTheFirstWaveAndTheDrain()
	{
		Run("load GameScene", "wait 1.1");
		Assert.Equal("count2", Material("countdown"));
		Run("wait 1");
		Assert.Equal("count1", Material("countdown"));
		Run("wait 1.5");
		Assert.Null(Find("countdown"));
		Assert.NotNull(Find("countStart"));
		// Countdown 2 shows at 1.1 s and 1 at 2.1 s, and by 3.6 s the start sign and a full bar of
		// 260 are shown.
		Assert.Equal(260, Bar());
		Run("wait 0.5");
		Assert.Null(Find("CountDown"));
		Assert.Equal(new[] { "1", "2", "3" }, Enemies().Select(e => e.tag));
		Assert.All(Enemies(), e => Assert.Contains(e.transform.position.x, locationsX));
		Assert.Equal(3, Enemies().Select(e => e.transform.position.x).Distinct().Count());
		Assert.Equal("targetNumberStage", Enemies()[0].transform.FindChild("numberStage").gameObject.renderer.material.name);
		Assert.Equal("numberStage", Enemies()[1].transform.FindChild("numberStage").gameObject.renderer.material.name);
		Run("wait 1");
		// One second of play drains the bar by 25 to 35.
		Assert.InRange(Bar(), 225, 235);
	}

	[Fact]
	public void NumbersTappedInOrderScoreAndGo()
	{
		Run("load GameScene", "wait 4.1");
		GameObject first = Enemies()[0];
		for (int n = 1; n <= 3; n++)
		{
			Run("tap " + n);
			// After hit n, one digit object shows n.
			Assert.Equal(new[] { "number" + n }, Digits().Select(d => d.renderer.material.name));
		}
		Assert.True(first.transform.FindChild("gion").gameObject.active);
		Assert.EndsWith("Hit", first.transform.FindChild("stand").gameObject.renderer.material.name);
		Assert.Equal("hit", Sound().shot.name);
		Run("wait 0.1");
		Assert.Contains(first, Engine.Live());
		Run("wait 0.1");
		// A hit enemy shows its gion child and a stand material ending in Hit, then lingers
		// between 0.1 and 0.2 s before it is removed.
		Assert.DoesNotContain(first, Engine.Live());
	}

	[Fact]
	public void WrongNumberShowsTheMissAndBlocksTapsForAMoment()
	{
		// With sound set to 1 no effect is played, so shot is still null at the end.
		PlayerPrefs.SetInt("sound", 1);
		Run("load GameScene", "wait 4.1", "tap 3");
		Assert.NotNull(Find("missplane"));
		Run("tap 1");
		Assert.Equal(0, GameinfoScript.getScore());
		Run("wait 0.1");
		Assert.Null(Find("missplane"));
		Run("tap 1");
		Assert.Equal(1, GameinfoScript.getScore());
		Assert.Null(Sound().shot);
	}

	[Fact]
	public void ClearedWavesRefillTheBarAndGrow()
	{
		Run("load GameScene", "wait 4.1", "tap 1", "tap 2", "tap 3");
		Assert.InRange(Bar(), 255, 260);
		Run("wait 3");
		float before = Bar();
		int[] sizes = new int[4];
		for (int wave = 0; wave < 4; wave++)
		{
			sizes[wave] = Standing().Length;
			foreach (GameObject e in Standing()) Run("tap " + e.tag);
			// Clearing a wave adds between 46 and 52 to the bar.
			if (wave == 0) Assert.InRange(Bar() - before, 52 - 6, 52);
		}
		// With the first wave cleared above, the next three hold three enemies each and the one
		// after holds four.
		Assert.Equal(new[] { 3, 3, 3, 4 }, sizes);
	}

	[Fact]
	public void EmptyBarEndsTheGameAndShowsTheScore()
	{
		// 8.7 s after the first hit there is no splash yet; 0.4 s later it shows, and 2.4 s after
		// that the score scene loads.
		Run("load GameScene", "wait 4.1", "tap 1", "wait 8.7");
		Assert.Null(Find("specialSplash"));
		Run("wait 0.4");
		Assert.Equal("bad_4s", Texture("specialSplash"));
		Assert.Empty(Enemies());
		Assert.Equal("audioLoseshot", Sound().shot.name);
		Assert.False(Sound().isPlaying);
		Run("wait 2.4");
		Assert.Equal("load ScoreScene", LastLoad());
		Assert.Equal(1, GameinfoScript.getScore());
	}

	[Fact]
	public void FourthWaveBringsTheBonusRound()
	{
		Run("load GameScene", "wait 4.1");
		// 16 is the total of the first five waves, 3+3+3+3+4, after which the bonus cut-in starts.
		PlayTo(16);
		Run("wait 0.1");
		Assert.NotNull(Find("cutinStage"));
		Assert.Equal("cutinAnimation01", Find("cutinObj").animation.playing);
		Assert.Equal("back1_renda", Texture("bgPlane"));
		Assert.False(Sound().isPlaying);
		Assert.Equal("banner off", Engine.log.Last());
		float bar = Bar();
		Run("wait 1");
		// The bar does not drain during the cut-in.
		Assert.Equal(bar, Bar());
		Run("wait 1.4");
		Assert.Null(Find("cutinStage"));
		Assert.NotNull(Find("rendaObjAndroid"));
		Assert.Equal(4, Standing().Length);
		Run("tap rendaBtn", "tap rendaBtn");
		// Each rapid tap adds one point: 16 plus two is 18.
		Assert.Equal(18, GameinfoScript.getScore());
		Run("wait 5");
		Assert.Equal("back1", Texture("bgPlane"));
		Assert.Equal("banner on", Engine.log.Last());
		Assert.True(Sound().isPlaying);
		Assert.Null(Find("rendaObjAndroid"));
	}

	[Fact]
	public void StagesClearAtTheirMarks()
	{
		Run("load GameScene", "wait 0.1");
		Assert.Equal("wall1", Material("bgPlane"));
		Assert.Equal("back_01_serifu", Texture("comment"));
		Run("wait 4");
		PlayTo(40);
		Assert.Equal(1, PlayerPrefs.GetInt("colkey1"));
		Assert.Equal(2, GameinfoScript.getStage());
		Assert.Equal("wall2", Material("bgPlane"));
		Assert.Equal("back1_win", Texture("specialSplash"));
		Assert.Contains("android com.gogame.adstirplugins.AdStirBannerController.setVisibility(activity, False)", Engine.log);
		Assert.Empty(Enemies());
		Assert.Empty(GUI.drawn);
		Run("wait 3");
		Assert.Equal("taptonextstage", Texture("specialSplash"));
		Run("tap specialSplash");
		Assert.NotNull(Find("CountDown(Clone)"));
		Assert.Equal("bgm2", Sound().clip.name);
		Assert.Equal("android com.gogame.adstirplugins.AdStirBannerController.setVisibility(activity, True)", Engine.log.Last());
		Run("wait 4.1");
		Assert.NotEmpty(Standing());
		// Scores at which stages 3 to 5 begin; stage 2 began at 40 above.
		int[] marks = { 90, 140, 200 };
		for (int stage = 3; stage <= 5; stage++)
		{
			PlayTo(marks[stage - 3]);
			Assert.Equal(stage, GameinfoScript.getStage());
			Assert.Equal("wall" + stage, Material("bgPlane"));
		}
		PlayTo(219);
		// Stage 5's key comes at 220, not 219, together with colkey6.
		Assert.Equal(0, PlayerPrefs.GetInt("colkey5"));
		PlayTo(220);
		Assert.Equal(1, PlayerPrefs.GetInt("colkey5"));
		Assert.Equal(1, PlayerPrefs.GetInt("colkey6"));
		PlayTo(401);
		// Up to 100 waits of 0.1 s, ten seconds, for the final win splash.
		for (int i = 0; i < 100 && Find("specialSplash") == null; i++) Run("wait 0.1");
		Assert.Equal("back5_win", Texture("specialSplash"));
	}

	[Fact]
	public void PauseStopsTimeUntilResumedOrLeft()
	{
		Run("load GameScene", "wait 4.1", "tap 1", "tap stopButton");
		GameObject first = Enemies()[0];
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(Find("titleButton"));
		Assert.Null(Find("stopButton"));
		Assert.Empty(GUI.drawn);
		Assert.False(Sound().isPlaying);
		Run("wait 2", "tap startButton");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(Find("titleButton"));
		// The two seconds waited while paused drained nothing.
		Assert.InRange(Bar(), 250, 260);
		Assert.True(Sound().isPlaying);
		Assert.Contains(first, Engine.Live());
		Run("tap stopButton", "tap titleButton");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("load TopScene", LastLoad());
	}
}
