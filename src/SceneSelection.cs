using UnityEngine;

/// <summary>
/// Scene2's crop choice. Each of the four crop buttons sends select with its number: 1 to 3 the
/// crops, 4 the carrots. sceneselect is static, so the choice lasts through the later scenes.
/// </summary>
public class SceneSelection : MonoBehaviour {

	public static int sceneselect;

	void select(int num) {
		sceneselect = num;
		Application.LoadLevel("Scene3");
	}
}
