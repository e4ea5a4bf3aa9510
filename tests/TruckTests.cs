/*
 * Tests the harvesting truck in Scene3 (level 2). Each accepted tap on truckbtn sends the truck
 * across a field and fades that field's sprite to alpha 0; taps made during a pass are ignored.
 * After three passes, next opens Scene4. Choosing a crop in Scene2 sets SceneSelection.sceneselect
 * and opens this scene.
 */
using UnityEngine;
using Xunit;

public class TruckTests {
	static string Sprite(string name) {
		// "show" prints fields separated by " | ", and the fourth, at index 3, is the sprite part,
		// such as sprite "field3" color 1, 1, 1, 0.
		return Play.Run("show " + name).Split(" | ")[3];
	}

	[Fact]
	public void FirstTapCutsField3AndBringsTheTruckToTheNextRow() {
		string printed = Play.Run("load Scene3", "wait 6", "tap truckbtn", "wait 12", "show field3", "show truck", "show truckbtn");
		Assert.Contains("Scene3 loaded (level 2)", printed);
		Assert.Contains("field3: position 4.3, -1.22 | scale 1, 1 | rotation 0 | sprite \"field3\" color 1, 1, 1, 0", printed);
		Assert.Contains("truck: position 0.5, 0.05 |", printed);
		Assert.Matches("truckbtn: .* button on", printed);
	}

	[Fact]
	public void ChosenCropThenThreeCutsLeadToScene4() {
		Play.Run("load Scene2", "tap crop2");
		Assert.Equal(2, SceneSelection.sceneselect);
		Assert.Equal(2, Application.loadedLevel);
		// The button is off while the truck drives in.
		Play.Run("tap truckbtn", "wait 5");
		Assert.Equal(324.78f, GameObject.Find("curve").transform.localRotation.eulerAngles.z);
		Play.At("truck", 0.1f, -1.22f);
		Play.Run("tap truckbtn", "wait 11", "tap truckbtn", "wait 11", "tap truckbtn");
		// next is still off the screen.
		Play.Run("tap next", "wait 7");
		Assert.Equal(2, Application.loadedLevel);
		foreach (string field in new[] { "field1", "field2", "field3" })
			Assert.Contains("color 1, 1, 1, 0", Sprite(field));
		Play.At("truck", 8.66f, 1.12f);
		Assert.True(GameObject.Find("finalpar1").GetComponent<ParticleSystem>().isPlaying);
		Play.Run("tap next");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void TapWhileTheTruckDrivesBackStartsNoPass() {
		Play.Run("load Scene3", "wait 5", "tap truckbtn", "wait 8", "tap truckbtn", "wait 4");
		Assert.Contains("color 1, 1, 1, 1", Sprite("field2"));
		// The second tap comes during a pass and starts nothing, so field2 keeps alpha 1 and the
		// truck stands where a single pass leaves it.
		Play.At("truck", 0.5f, 0.05f);
	}
}
