using UnityEngine;

/// <summary>
/// The tool's digging turn: it rocks the tool while it stands in a hole, and stands it upright
/// again when the component is destroyed.
/// </summary>
public class rotateobject : MonoBehaviour {

	void Update () {
		transform.localRotation = Quaternion.Euler(0, 0, Mathf.PingPong(Time.time * 120f, 30f) - 15f);
	}
	void OnDisable () {
		transform.localRotation = Quaternion.identity;
	}
}
