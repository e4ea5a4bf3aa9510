/*
 * Tests the catching game in Scene7 (level 6). Items named "samples…" fall in fixed lanes and are
 * caught by dragging the bucket under them, and the static DiamondMinigame.minigame counts the
 * catches. Ten catches end the game and bring up the rate, home and retry buttons. The crop chosen
 * in Scene2 decides the sprite and size of the "sample" object.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class CatchTests {
	/// <summary>
	/// The x values where falling items appear; every item present after loading must stand on one
	/// of them.
	/// </summary>
	static readonly float[] lanes = { -3.93f, -0.45f, 1.63f, 3.21f };

	/// <summary>Drags the bucket under the lowest item that can still be reached, until ten are
	/// caught.</summary>
	static string CatchTen() {
		string printed = "";
		// The 300-move cap ends the loop if ten catches never come, so the assertions after it
		// fail instead of the test hanging.
		for (int moves = 0; DiamondMinigame.minigame < 10 && moves < 300; moves++) {
			GameObject next = null;
			foreach (GameObject item in Engine.objects)
				if (item.name.StartsWith("samples") && item.transform.position.y > -0.8f && (next == null || item.transform.position.y < next.transform.position.y)) next = item;
			// Items at or below y -0.8 are skipped as out of reach. With none in play it waits 0.5
			// s; otherwise it moves the bucket to the item's x at y -2.3, printed in invariant
			// culture so the decimal separator is a dot whatever the machine's culture.
			printed += next == null ? Play.Run("wait 0.5") : Play.Run("drag bucket " + next.transform.position.x.ToString(CultureInfo.InvariantCulture) + " -2.3", "wait 0.2");
		}
		return printed + Play.Run("wait 2");
	}

	[Fact]
	public void TenCatchesEndTheGameThenRateAndRetry() {
		Play.Run("load Scene2", "tap crop3", "load Scene7");
		Assert.Equal("Layer 2 1", GameObject.Find("sample").GetComponent<tk2dSprite>().spriteName);
		Play.Run("tap home", "wait 3");
		Assert.Equal(6, Application.loadedLevel);
		GameObject[] items = Engine.objects.FindAll(item => item.name.StartsWith("samples")).ToArray();
		Assert.InRange(items.Length, 1, 3);
		foreach (GameObject item in items) Assert.Contains(item.transform.position.x, lanes);
		string printed = CatchTen();
		Assert.Equal(10, DiamondMinigame.minigame);
		Assert.Null(GameObject.Find("sample"));
		Assert.DoesNotContain(Engine.objects, item => item.name.StartsWith("samples"));
		Play.At("rateus", 1.91f, -0.04564357f);
		Assert.True(GameObject.Find("home").GetComponent<tk2dButton>().enabled);
		Assert.NotNull(GameObject.Find("retry").GetComponent<ScaleBtnEffect>());
		Assert.Contains("TsAdsManager.ShowChartboost", printed);
		Play.At("bucket", -6.86f, -2.29f);
		Assert.Null(GameObject.Find("bucket").GetComponent<ObjectTrigger>());
		Assert.Contains("TsAdsManager.RateUs", Play.Run("tap rateus"));
		Play.Run("tap retry");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ItemsThatMissTheBucketDoNotCount() {
		// No item falls in the lane at x -2.35.
		Play.Run("load Scene7", "drag bucket -2.35 -2.3", "wait 8");
		Assert.Equal(0, DiamondMinigame.minigame);
		Assert.Contains(Engine.objects, item => item.name.StartsWith("samples") && item.transform.position.y < -3.2f);
	}

	[Fact]
	public void ReplayEndsAgainAndHomeLeadsToScene1() {
		Play.Run("load Scene7");
		CatchTen();
		Play.Run("load Scene7");
		// This second CatchTen catches anything only if the reload has set the static count back
		// below 10, because its loop tests that count first.
		CatchTen();
		Play.Run("tap home");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Theory]
	[InlineData(2, "Vector Smart Object copy 7 1", 0.7f)]
	[InlineData(4, "Vector Smart Object copy 6", 1f)]
	public void TheSampleShowsTheChosenCrop(int crop, string sprite, float scale) {
		Play.Run("load Scene2", "tap crop" + crop, "load Scene7");
		GameObject sample = GameObject.Find("sample");
		Assert.Equal(sprite, sample.GetComponent<tk2dSprite>().spriteName);
		Assert.Equal(scale, sample.transform.localScale.x);
	}
}
