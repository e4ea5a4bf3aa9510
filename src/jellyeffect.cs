using UnityEngine;

/// <summary>
/// A looping jelly wobble of the object's scale; its callers end it with iTween.Stop and set the
/// scale back to 1.
/// </summary>
public class jellyeffect : MonoBehaviour {

	void Start () {
		iTween.ScaleTo(gameObject, iTween.Hash("x", 1.1f, "y", 0.9f, "time", 0.5f, "easetype", iTween.EaseType.easeOutSine, "looptype", iTween.LoopType.pingPong));
	}
}
