using UnityEngine;

public class Drag : MonoBehaviour {

	// The object follows the pointer and keeps its own z.
	void OnMouseDrag () {
		Vector3 point = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		transform.position = new Vector3 (point.x, point.y, transform.position.z);
	}
}
