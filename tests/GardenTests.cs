/*
 * Tests watering and harvest in Scene6 (level 5) for a crop chosen in Scene2. After the three
 * columns are watered, each tiled "sample" sprite grows in height. The grown samples are then
 * dragged into the bowl, which drives off before next opens Scene7. The sprite name and width
 * depend on the crop.
 */
using UnityEngine;
using Xunit;

public class GardenTests {
	static tk2dTiledSprite Tiled(string name) {
		return GameObject.Find(name).GetComponent<tk2dTiledSprite>();
	}

	static void Choose(int crop) {
		Play.Run("load Scene2", "tap crop" + crop, "load Scene6");
	}

	static void WaterAndGrow() {
		// Waters the three columns with 9 s between drags, then waits 9.5 s more so the samples
		// have grown.
		Play.Run("wait 1.5", "drag object col1", "wait 9", "drag object col2", "wait 9", "drag object col3", "wait 9", "wait 9.5");
	}

	[Fact]
	public void WaterGrowAndGatherTheCropThenScene7() {
		Choose(2);
		Assert.Equal("Vector Smart Object copy 7 1", Tiled("sample1").spriteName);
		// Before watering, sample12 already has its crop's width but a height of 0.
		Assert.Equal(new Vector2(140.5f, 0), Tiled("sample12").dimensions);
		Play.Run("wait 1.5", "drag object col1", "wait 1.1");
		Play.At("object", 3.339451f, -0.573572f);
		// During pouring, the watering object is shrunk to 0.6 and tilted 44.1 degrees.
		Assert.Equal(0.6f, GameObject.Find("object").transform.localScale.x);
		Assert.Equal(44.1f, GameObject.Find("object").transform.localRotation.eulerAngles.z);
		Assert.True(GameObject.Find("watersound").GetComponent<AudioSource>().isPlaying);
		Play.Run("wait 8");
		Assert.True(GameObject.Find("col2").GetComponent<BoxCollider>().enabled);
		Play.At("watercol", -2.56f, -1.41f);
		Play.Run("drag object col2", "wait 9", "drag object col3", "wait 9");
		Play.At("object", 8.61f, 1.274647f);
		Play.Run("wait 3");
		Assert.Equal(0, GameObject.Find("b36").transform.localScale.x);
		Play.Run("wait 7");
		Assert.Equal(85.1f, Tiled("flower12").dimensions.x);
		Assert.True(Tiled("flower1").dimensions.y >= 95);
		Assert.True(Tiled("sample1").dimensions.y >= 216);
		Play.At("bowl", 3.721656f, -0.689905f);
		for (int i = 1; i <= 11; i++) Play.Run("drag sample" + i + " bowl");
		Play.Run("wait 1");
		// The eleven samples in the bowl lose their colliders and are drawn at order 35; the bowl
		// only leaves after the twelfth arrives.
		Assert.Null(GameObject.Find("sample1").GetComponent<BoxCollider>());
		Assert.Equal(35, Tiled("sample1").SortingOrder);
		Assert.Equal(-0.7490806f, GameObject.Find("sample1").transform.position.y, 0.001f);
		Play.At("bowl", 3.721656f, -0.689905f);
		Play.Run("drag sample12 bowl", "wait 2.5");
		Play.At("bowl", 7.52f, -0.689905f);
		Assert.True(GameObject.Find("sample1").transform.position.x > 6.5f);
		Play.Run("tap next");
		Assert.Equal(6, Application.loadedLevel);
	}

	[Theory]
	[InlineData(1, "Vector Smart Object copy 11", 46.7f, 90f)]
	[InlineData(3, "Layer 2 1", 66.1f, 67f)]
	public void EachCropHasItsSpriteWidthAndHeight(int crop, string sprite, float width, float height) {
		Choose(crop);
		Assert.Equal(sprite, Tiled("sample5").spriteName);
		Assert.Equal(width, Tiled("sample5").dimensions.x);
		WaterAndGrow();
		Assert.Equal(width, Tiled("sample5").dimensions.x);
		// Height is allowed a margin of 3 above the minimum, while width must not change as the
		// sample grows.
		Assert.InRange(Tiled("sample5").dimensions.y, height, height + 3);
		Play.At("bowl", 3.721656f, -0.689905f);
	}
}
