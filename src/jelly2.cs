using UnityEngine;

/// <summary>
/// The watering can's wobble around the scale it had when added; it ends when the component is
/// destroyed, leaving the scale to whoever destroys it.
/// </summary>
public class jelly2 : MonoBehaviour {

	Vector3 size;

	void Start () {
		size = transform.localScale;
	}
	void Update () {
		float squeeze = Mathf.PingPong(Time.time * 0.4f, 0.1f) - 0.05f;
		transform.localScale = new Vector3(size.x * (1 + squeeze), size.y * (1 - squeeze), size.z);
	}
}
