/*
 * Rotates the object about the axis named by a string after a half-second wait, then removes this
 * component. The static isSlideEffectDone is cleared while the coroutine runs, and rotateDone sets
 * it back to true.
 */
using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour {
	private float angle;
	private float time;
	private float speed;
	private string axis;
	public static bool isSlideEffectDone = true;

	public SlideEffect(float angle, float time, float speed, string axis) {

		this.angle = angle;
		this.time = time;
		this.axis = axis;
		this.speed = speed;
	}

	void Start () {

	}

	IEnumerator slideEffect(float angle, float time, float speed, string axis) {
		
		// Static, so one running effect clears the flag for every reader.
		isSlideEffectDone = false;
		yield return new WaitForSeconds (0.5f);
		iTween.RotateTo(gameObject,iTween.Hash(axis, angle, "time",time, "speed", speed, "onComplete", "rotateDone", "onCompleteTarget", gameObject));
		yield return new WaitForSeconds (time);
		// Removal waits only for the given time, whether or not the tween has completed.
		Destroy (gameObject.GetComponent<SlideEffect>());
	} 
	public static void rotateDone() {

		isSlideEffectDone = true;
	}
	~SlideEffect() {
		angle = 0;
		speed = 0;
		time = 0;
		axis = null;
	}

	void Update () {

	}
}
