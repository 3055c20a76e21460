using System.Linq;
using UnityEngine;
using Xunit;

public class TitleTests : Play
{
	[Fact]
	public void StartLoadsTheGameOnlyWhenReleasedOnTheButton()
	{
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
		Assert.True(digits[0].transform.position.x > digits[1].transform.position.x);
		Assert.True(digits[1].transform.position.x > digits[2].transform.position.x);
		PlayerPrefs.SetInt("highScore", 0);
		Run("load TopScene", "wait 0.1");
		Assert.Equal(new[] { "number0" }, Digits().Select(d => d.renderer.material.name));
	}
}
