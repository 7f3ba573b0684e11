using UnityEngine;

/// <summary>
/// The shark that the player drags along x. other_side turns true once it reaches its mark.
/// </summary>
public class Move_Requin : MonoBehaviour {

	public static bool other_side;
	public Transform Other_Side;

	void Start () {
		other_side = false;
	}

	void Update () {
		if (transform.position.x >= Other_Side.position.x) {
			other_side = true;
		}
	}

	void OnMouseDrag () {
		Vector3 Pointer = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		transform.position = new Vector3 (Pointer.x, transform.position.y, transform.position.z);
	}
}
