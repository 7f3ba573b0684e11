using UnityEngine;

/// <summary>
/// The level's win window: hidden by a zero scale at start, shown once Win_Condition.win holds.
/// Save_Data writes the level's progress while winning is set.
/// </summary>
public class Win_Window : MonoBehaviour {

	public RectTransform Window;
	public static bool winning;

	void Start () {
		Window.localScale = new Vector3 (0f, 0f, 0f);
		winning = false;
	}

	void Update () {
		if (Win_Condition.win) {
			Window.localScale = new Vector3 (1f, 1f, 1f);
			winning = true;
		}
	}
}
