/*
 * Drives the carrot harvest through typed commands: choosing crop4 in Scene2 opens Scene6, three
 * columns are watered, and the grown carrots are tapped, dragged into the bowl and carried off
 * before next opens level 6. The count checked is the static GardenScene.carrotcounter, read
 * directly after each step.
 */
using UnityEngine;
using Xunit;

public class CarrotTests {
	static void ChooseCarrotsAndGrow() {
		Play.Run("load Scene2", "tap crop4", "load Scene6", "wait 1");
		// Not grown yet: the tap does nothing.
		Play.Run("tap carrot1");
		Assert.Equal(0, GardenScene.carrotcounter);
		// Each column drag is followed by a 9 s wait, and the last 6.5 s lets the carrots finish
		// growing.
		Play.Run("wait 0.5", "drag object col1", "wait 9", "drag object col2", "wait 9", "drag object col3", "wait 9", "wait 6.5");
	}

	[Fact]
	public void PickAndGatherTwelveCarrotsThenScene7() {
		ChooseCarrotsAndGrow();
		Assert.Null(GameObject.Find("watercol"));
		Assert.Equal(1, GameObject.Find("carrot12").transform.localScale.y, 0.11f);
		Assert.True(GameObject.Find("carrot12").GetComponent<tk2dButton>().enabled);
		// A picked carrot counts once.
		for (int i = 1; i <= 11; i++) Play.Run("tap carrot" + i, "tap carrot1");
		// Eleven carrots, with carrot1 tapped again after each one, give 11 and not 22.
		Assert.Equal(11, GardenScene.carrotcounter);
		Assert.Equal(new Vector3(1, 1, 0), GameObject.Find("carrot1").transform.localScale);
		Assert.Equal("corrot (2)", GameObject.Find("carrot1").GetComponent<tk2dSprite>().spriteName);
		Play.Run("wait 1.2");
		Play.At("bowl", 8f, -0.689905f);
		// Picking the twelfth carrot brings the bowl in from x 8 to 3.72.
		Play.Run("tap carrot12", "wait 1.2");
		Play.At("bowl", 3.721656f, -0.689905f);
		for (int i = 1; i <= 12; i++) Play.Run("drag carrot" + i + " bowl");
		Assert.Equal(35, GameObject.Find("carrot1").GetComponent<tk2dSprite>().SortingOrder);
		Play.Run("wait 2.5");
		Play.At("bowl", 7.52f, -0.689905f);
		Assert.Equal("bowl", GameObject.Find("carrot12").transform.parent.gameObject.name);
		Play.Run("tap next");
		Assert.Equal(6, Application.loadedLevel);
	}

	[Fact]
	public void ReloadedSceneCountsTheCarrotsAfresh() {
		ChooseCarrotsAndGrow();
		Play.Run("tap carrot1", "tap carrot2", "load Scene6");
		// Loading the scene again sets the static count back: two picks and then a reload leave 0.
		Assert.Equal(0, GardenScene.carrotcounter);
	}
}
