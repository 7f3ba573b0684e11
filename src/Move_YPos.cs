using UnityEngine;

/// <summary>
/// A box that the player drags along y. Touching the gold ring sets Torus_Or_touched.
/// </summary>
public class Move_YPos : MonoBehaviour {

	public static bool Torus_Or_touched;

	void Start () {
		Torus_Or_touched = false;
	}

	void OnMouseDrag () {
		Vector3 Pointer = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		transform.position = new Vector3 (transform.position.x, Pointer.y, transform.position.z);
	}

	void OnTriggerEnter (Collider other) {
		if (other.gameObject.tag == "OR") {
			Torus_Or_touched = true;
		}
	}
}
