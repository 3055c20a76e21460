/*
 * Checks the score screen, its buttons and the splash before it. The score is set through
 * GameinfoScript and the best through the highScore preference. A new best is saved, marked, and
 * sent by two scoreboard calls, while a lower score sends nothing more.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScoreTests : Play
{
	static string[] Numbers() { return Digits().Select(d => d.renderer.material.name).ToArray(); }

	[Fact]
	public void NewBestIsSavedShownAndSent()
	{
		PlayerPrefs.SetInt("highScore", 5);
		GameinfoScript.setScore(12);
		Run("load ScoreScene", "wait 0.1");
		// Score digits come first, then the best's, each ones digit first: 12 over a best of 12
		// gives 2, 1, 2, 1; 3 gives 3, 2, 1.
		Assert.Equal(new[] { "number2", "number1", "number2", "number1" }, Numbers());
		Assert.Equal(12, PlayerPrefs.GetInt("highScore"));
		Assert.NotNull(Find("bestScore"));
		Assert.Equal(new[]
		{
			"android com.gogame.gamefeatscoreboardplugin.ScoreBoardAppPlugin.sendScore(activity, com.boots.hazard, 12)",
			"android com.gogame.gamefeatscoreboardplugin.ScoreBoardAppPlugin.sendHistoryScore(activity, com.boots.hazard, 12)",
		}, Logged("android com.gogame"));
		GameinfoScript.setScore(3);
		Run("load ScoreScene", "wait 0.1");
		Assert.Equal(new[] { "number3", "number2", "number1" }, Numbers());
		Assert.Null(Find("bestScore"));
		Assert.Equal(2, Logged("android com.gogame").Length);
	}

	[Fact]
	public void ButtonsActOnARelease()
	{
		// Pressing retry and letting go over top loads nothing.
		Run("load ScoreScene", "press retry", "release top");
		Assert.Equal("load ScoreScene", LastLoad());
		Run("tap retry");
		Assert.Equal("load GameScene", LastLoad());
		Run("load ScoreScene", "tap top");
		Assert.Equal("load TopScene", LastLoad());
		Run("load ScoreScene", "tap goodApp", "tap ranking");
		Assert.Equal(new[]
		{
			"android jp.basicinc.gamefeat.android.sdk.controller.GameFeatAppController.show(activity)",
			"android com.gogame.gamefeatscoreboardplugin.ScoreBoardAppPlugin.showScoreBoard(activity, com.boots.hazard)",
		}, Engine.log.Skip(Engine.log.Count - 2));
		Assert.Equal("offTextureGoodApp", Texture("goodApp"));
		Assert.Equal("offTextureRnk", Texture("ranking"));
	}

	[Fact]
	public void SplashShowsTheStageThenTheScore()
	{
		GameinfoScript.setStage(2);
		// Stage 2's splash, splash2, is still up at 1.9 s and gives way to the score by 2.1 s;
		// stage 4 gets the plain splash.
		Run("load SplashScene", "wait 1.9");
		Assert.Equal("splash2", Material("splash"));
		Assert.Equal("load SplashScene", LastLoad());
		Run("wait 0.2");
		Assert.Equal("load ScoreScene", LastLoad());
		GameinfoScript.setStage(4);
		Run("load SplashScene", "wait 0.1");
		Assert.Equal("splash", Material("splash"));
	}
}
