using UnityEngine;

/// <summary>
/// Makes its object draggable by the pointer. On the catching game's bucket it also catches each
/// falling item that drops in.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class ObjectTrigger : MonoBehaviour {

	Vector3 offset;

	void OnMouseDown () {
		offset = transform.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}
	void OnMouseDrag () {
		Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition) + offset;
		transform.position = new Vector3(point.x, point.y, transform.position.z);
	}
	// Only DiamondMinigame's items fall with a Rigidbody2D.
	void OnTriggerEnter(Collider other) {
		if (other.GetComponent<Rigidbody2D>() != null) {
			Destroy(other.gameObject);
			DiamondMinigame.minigame++;
		}
	}
}
