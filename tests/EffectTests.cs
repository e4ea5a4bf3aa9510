/*
 * Attaches the game's effect scripts to named objects of Scene1 with "add" commands and samples
 * their motion in small steps. It then checks the background scroller's texture offset while it is
 * enabled, after it is disabled and after a reload.
 */
using System;
using UnityEngine;
using Xunit;

public class EffectTests {
	static Transform Of(string name) {
		return GameObject.Find(name).transform;
	}

	[Fact]
	public void EffectsTurnPulseScrollAndBob() {
		Play.Run("load Scene1", "add wheel LoopRotate", "add sun Rotation", "add btn ScaleBtnEffect", "add cloud ScrollScript",
			"add down DownArrowEffect", "add left LeftArrowEffect", "add corner arrowneweffect");
		// The running extremes start at 0, so a bound is found only when the motion passes beyond
		// 0 in that direction; the largest scale also starts from 0.
		float lowest = 0, rightmost = 0, cornerX = 0, cornerY = 0, largest = 0;
		// Sixty steps of 0.01 s cover 0.6 s of play.
		for (int i = 0; i < 60; i++) {
			Play.Run("wait 0.01");
			lowest = Math.Min(lowest, Of("down").position.y);
			rightmost = Math.Max(rightmost, Of("left").position.x);
			cornerX = Math.Min(cornerX, Of("corner").position.x);
			cornerY = Math.Min(cornerY, Of("corner").position.y);
			largest = Math.Max(largest, Of("btn").localScale.x);
		}
		Assert.Equal(-0.2f, lowest, 0.001f);
		Assert.Equal(0.2f, rightmost, 0.001f);
		Assert.Equal(-0.2f, cornerX, 0.001f);
		Assert.Equal(-0.2f, cornerY, 0.001f);
		Assert.Equal(1.1f, largest, 0.001f);
		Assert.Equal(0, Of("down").position.y, 0.02f);
		Assert.Equal(-3, Of("cloud").position.x, 0.001f);
		Assert.Equal(-45, Of("wheel").localRotation.eulerAngles.z, 2f);
		Assert.Equal(-15, Of("sun").localRotation.eulerAngles.z, 2f);
		// At -1080 the wheel starts over; the sun goes on toward -15000.
		Play.Run("wait 24");
		Assert.Equal(-45, Of("wheel").localRotation.eulerAngles.z, 2f);
		Assert.Equal(-495, Of("sun").localRotation.eulerAngles.z, 2f);
	}

	[Fact]
	public void ScrollingBackgroundPlaysParticlesAndPutsItsOffsetBack() {
		Play.Run("load Scene1", "add collision ParticleSystem", "add partical1 ParticleSystem", "add bg Renderer");
		Material material = GameObject.Find("bg").GetComponent<Renderer>().sharedMaterial;
		material.SetTextureOffset("_MainTex", new Vector2(0.3f, 0));
		string printed = Play.Run("add bg bgScrollling speed=0.5", "wait 3");
		Assert.Equal(50, GameObject.Find("partical1").GetComponent<Renderer>().sortingOrder);
		Assert.True(GameObject.Find("collision").GetComponent<ParticleSystem>().isPlaying);
		// The expected offset is the elapsed time times speed 0.5, kept between 0 and 1. For
		// example, at Time.time 3 it would be 1.5 % 1 = 0.5.
		float offset = Time.time * 0.5f % 1;
		Assert.Equal(offset, material.GetTextureOffset("_MainTex").x, 0.0001f);
		Assert.EndsWith("X1 :" + offset + Environment.NewLine, printed);
		// Disabling the script puts back the 0.3 offset set before it started, and reloading the
		// scene while it is enabled does the same.
		GameObject.Find("bg").GetComponent<bgScrollling>().enabled = false;
		Assert.Equal(0.3f, material.GetTextureOffset("_MainTex").x);
		GameObject.Find("bg").GetComponent<bgScrollling>().enabled = true;
		Play.Run("wait 1", "load Scene1");
		Assert.Equal(0.3f, material.GetTextureOffset("_MainTex").x);
	}
}
