/*
 * Tests digging in Scene4 (level 3). The shovel "object" is dragged onto columns col1 to col3 in
 * order, and each dig scales the next holes from 0 to 1. After the last column an ad call is
 * printed and next opens Scene5.
 */
using UnityEngine;
using Xunit;

public class DigTests {
	static float Scale(string name) {
		return GameObject.Find(name).transform.localScale.x;
	}

	[Fact]
	public void ThreeRowsOfHolesThenScene5() {
		Play.Run("load Scene4", "wait 1.5", "drag object col1");
		Play.At("object", 2.4796f, -2.014403f);
		Assert.Null(GameObject.Find("col1"));
		Play.Run("wait 5");
		// col1 fills holes dig1 to dig4; dig5 still at 0 shows that the second row waits for col2.
		for (int i = 1; i <= 4; i++) Assert.Equal(1, Scale("dig" + i));
		Assert.Equal(0, Scale("dig5"));
		Play.At("object", 3.775346f, -0.7186571f);
		Assert.True(GameObject.Find("col2").GetComponent<BoxCollider>().enabled);
		Assert.False(GameObject.Find("col3").GetComponent<BoxCollider>().enabled);
		string printed = Play.Run("drag object col2", "wait 5", "drag object col3", "wait 5");
		for (int i = 5; i <= 12; i++) Assert.Equal(1, Scale("dig" + i));
		Play.At("object", 6.512938f, -0.8537756f);
		Assert.Contains("TsAdsManager.ShowUnityAd", printed);
		Assert.True(GameObject.Find("task4").GetComponent<AudioSource>().isPlaying);
		Play.Run("tap next");
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void SpotWhoseColliderIsOffDigsNothing() {
		Play.Run("load Scene4", "wait 1.5", "drag object col2", "wait 2");
		Play.At("object", 2.525388f, -0.9076939f);
		// A drag onto col2 before col1 is ignored: the column stays, no hole grows and the drag
		// trigger is kept.
		Assert.NotNull(GameObject.Find("col2"));
		Assert.Equal(0, Scale("dig5"));
		Assert.NotNull(GameObject.Find("object").GetComponent<ObjectTrigger>());
	}
}
