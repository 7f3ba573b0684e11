using UnityEngine;

/// <summary>
/// Trigger under the screen on the box levels: a box falling in reloads the level, and aligned
/// holds while every box stands at the y of the first within 0.1.
/// </summary>
public class Obj_Out_Screen : MonoBehaviour {

	public static bool aligned;
	public Transform[] Boxes;

	void Start () {
		aligned = false;
	}

	void Update () {
		aligned = true;
		foreach (Transform Box in Boxes) {
			if (Mathf.Abs (Box.position.y - Boxes [0].position.y) > 0.1f) {
				aligned = false;
			}
		}
	}

	void OnTriggerEnter (Collider other) {
		if (System.Array.IndexOf (Boxes, other.transform) >= 0) {
			Application.LoadLevel (Application.loadedLevel);
		}
	}
}
