/*
 * Bobs the object 0.2 units diagonally down-left and back every half second, looping.
 */
using UnityEngine;

public class arrowneweffect : MonoBehaviour {


	void Start () {

		iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(gameObject.transform.position.x-0.2f, gameObject.transform.position.y-0.2f, 0), "easeType", iTween.EaseType.easeOutSine, "time", 0.5f, "loopType", iTween.LoopType.pingPong));
		
		
		
	}
}
