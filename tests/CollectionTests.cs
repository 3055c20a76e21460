/*
 * Checks the collection screens. A colkey preference set to 1 unlocks its stage and hides that
 * stage's loc cover. Tapping an unlocked stage stores its number in col_stage and loads the detail
 * scene, which pages through that stage's pictures.
 */
using UnityEngine;
using Xunit;

public class CollectionTests : Play
{
	static float Alpha(string name) { return Find(name).renderer.material.color.a; }

	[Fact]
	public void UnlockedStagesOpenTheirDetail()
	{
		PlayerPrefs.SetInt("colkey1", 1);
		PlayerPrefs.SetInt("colkey3", 1);
		PlayerPrefs.SetInt("colkey6", 1);
		Run("load CollectionScene", "wait 0.1");
		Assert.Null(Find("loc1"));
		Assert.Null(Find("loc3"));
		Assert.NotNull(Find("loc2"));
		Assert.NotNull(Find("loc5"));
		// Stage 2 has no colkey2, so this tap loads nothing, as the check at 148 shows; pressing
		// stage1 dims it to alpha 0.4 until the release.
		Run("tap stage2", "press stage1");
		Assert.Equal(0.4f, Alpha("stage1"));
		Run("release 5 5", "press stage6", "release 5 5");
		Assert.Equal(1, Alpha("stage1"));
		Assert.Equal(1, Alpha("stage6"));
		Assert.Equal("load CollectionScene", LastLoad());
		Run("tap stage3");
		Assert.Equal(3, PlayerPrefs.GetInt("col_stage"));
		Assert.Equal("load CollectinDetail", LastLoad());
	}

	[Fact]
	public void BackGoesToTheTitle()
	{
		Run("load CollectionScene", "tap back");
		Assert.Equal("load TopScene", LastLoad());
	}

	[Fact]
	public void DetailPagesThroughTheStagePictures()
	{
		PlayerPrefs.SetInt("col_stage", 3);
		PlayerPrefs.SetInt("colkey3", 1);
		Run("load CollectinDetail", "wait 0.1");
		Assert.Equal("before3", Material("bgPlane"));
		Assert.Equal("name3", Material("namePlate"));
		Run("tap purasuButton");
		Assert.Equal("after3a", Texture("Clothes"));
		Run("tap purasuButton");
		Assert.Equal("after3b", Texture("Clothes"));
		Run("tap purasuButton");
		Assert.Equal("before3", Texture("Clothes"));
		Run("tap minasuButton");
		Assert.Equal("after3b", Texture("Clothes"));
		Run("tap backButton");
		Assert.Equal("load CollectionScene", LastLoad());
		// Stage 5 has no colkey5, so the detail scene sends the player to the title instead.
		PlayerPrefs.SetInt("col_stage", 5);
		Run("load CollectinDetail", "wait 0.1");
		Assert.Equal("load TopScene", LastLoad());
	}
}
