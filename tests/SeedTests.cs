/*
 * Tests sowing in Scene5 (level 4). Dragging "object" onto col1, col2 and col3 in turn lights the
 * seed sprites b1 to b36, twelve per row, by raising their alpha from 0 to 1. A final particle
 * effect and next then lead to Scene6.
 */
using UnityEngine;
using Xunit;

public class SeedTests {
	static float Alpha(string name) {
		return GameObject.Find(name).GetComponent<tk2dSprite>().color.a;
	}

	/// <summary>
	/// Checks a lit range and that the sprite after it is still dark: Lit(1, 3) expects b1 to b3 at
	/// alpha 1 and b4 at 0.
	/// </summary>
	static void Lit(int first, int last) {
		for (int i = first; i <= last; i++) Assert.Equal(1, Alpha("b" + i));
		Assert.Equal(0, Alpha("b" + (last + 1)));
	}

	[Fact]
	public void SeedsAlongThreeRowsThenScene6() {
		Play.Run("load Scene5", "wait 1.5", "drag object col1");
		Play.At("object", 2.740496f, -1.075181f);
		Play.Run("wait 3.6");
		Lit(1, 3);
		Assert.Equal(GameObject.Find("bee1st").transform.localPosition.y, GameObject.Find("bee1").transform.localPosition.y);
		Assert.Equal(0, GameObject.Find("object").transform.localRotation.eulerAngles.z);
		Play.Run("wait 14");
		Lit(1, 12);
		Play.At("object", 3.85f, -0.8537756f);
		Assert.True(GameObject.Find("col2").GetComponent<BoxCollider>().enabled);
		Assert.False(GameObject.Find("col3").GetComponent<BoxCollider>().enabled);
		Play.Run("drag object col2", "wait 18");
		Lit(13, 24);
		Play.Run("drag object col3", "wait 19");
		for (int i = 25; i <= 36; i++) Assert.Equal(1, Alpha("b" + i));
		Play.At("object", 7.645919f, 0.07124782f);
		Assert.True(GameObject.Find("finalpar").GetComponent<ParticleSystem>().isPlaying);
		Play.Run("tap next");
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void ReloadedSceneLightsFromB1Again() {
		// After the reload the lighting must start from b1 again, so the same 3.6 s on col1 lights
		// only b1 to b3.
		Play.Run("load Scene5", "wait 1.5", "drag object col1", "wait 3.6", "load Scene5", "wait 1.5", "drag object col1", "wait 3.6");
		Lit(1, 3);
	}
}
