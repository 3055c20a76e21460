/*
 * Checks the two-page help scene: nextPage turns to info2, backPage to info1, and top goes to the
 * title.
 */
using Xunit;

public class InfoTests : Play
{
	[Fact]
	public void PagesTurnBetweenTheTwo()
	{
		Run("load info", "wait 0.1");
		Assert.Equal("bgPlane", Material("bgPlane"));
		Run("tap nextPage");
		Assert.Equal("info2", Material("bgPlane"));
		Run("press nextPage");
		Assert.Equal("offTextureNext", Texture("nextPage"));
		Run("release nextPage", "tap backPage");
		Assert.Equal("info1", Material("bgPlane"));
		Run("press backPage");
		Assert.Equal("offTextureBack", Texture("backPage"));
		Run("release backPage", "press nextPage");
		Assert.Equal("onTextureNext", Texture("nextPage"));
		// Pressing next on info1 shows its on texture, unlike next on info2 or back on info1;
		// releasing at 5 5 turns no page and leaves all four buttons off.
		Run("release 5 5");
		Assert.Equal("info1", Material("bgPlane"));
		Assert.Equal("offTextureNext", Texture("nextPage"));
		Assert.Equal("offTextureBack", Texture("backPage"));
		Assert.Equal("offTextureTop", Texture("top"));
	}

	[Fact]
	public void TopGoesToTheTitle()
	{
		Run("load info", "tap top");
		Assert.Equal("load TopScene", LastLoad());
	}
}
