using UnityEngine;

/// <summary>
/// Trigger under the screen that counts the rings falling out; Level_24 and Level_25 reload past
/// their limit.
/// </summary>
public class OUT_Screen : MonoBehaviour {

	public static int follen_Torus;

	void Start () {
		follen_Torus = 0;
	}

	void OnTriggerEnter (Collider other) {
		if (other.gameObject.tag == "D") {
			follen_Torus += 1;
		}
	}
}
