/*
 * Drives the per-level goal display and win flag. Each frame it matches the loaded scene's name
 * against a fixed list of levels and writes that level's instruction and warning text. It reads
 * counters that Torus_Detect and a few other classes publish as statics, and from them sets the
 * static win flag and the goal-icon sprites. Start freezes time and shows But_Image with the
 * Pause_Play, Actualisate and Sound_Muet buttons disabled, and the public Begin_Level undoes that.
 * Some levels restart the current scene when a failure counter passes a limit, and every listed
 * level restarts once the white-torus flag has been set for more than one second in total.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the counts and targets from the most recent frame. Start resets the static fields win,
/// Time_Over and But_Image_Scale, because statics keep their values across scene loads.
/// </summary>
public class Win_Condition : MonoBehaviour {

	/// <summary>
	/// Counts copied from Torus_Detect every frame. Torus_Number comes from NC, or is derived from
	/// NShark in Level_21. The blue count comes from NC_blue or NC_Touch_blue, and the red count
	/// from NC_red or NC_Touch.
	/// </summary>
	private int Torus_Number, blue_Torus_Number, Red_Torus_Number;
	/// <summary>
	/// Targets for those counts, assigned inside each level's block. They stay at zero until the
	/// first Update for the level assigns them.
	/// </summary>
	private int Torus_Number_max, Blue_Torus_Number_max, Red_Torus_Number_max;
	/// <summary>
	/// Counter texts. Red_Torus_Number_Text is only written by Levels 31 to 37, and from Level_31
	/// on Torus_Number_Text shows the blue count instead.
	/// </summary>
	public Text Torus_Number_Text, Red_Torus_Number_Text;
	/// <summary>
	/// Seconds accumulated by waiting. It only grows on frames where waiting is called and is never
	/// reduced here, so it starts again from zero only with a new instance of this component.
	/// </summary>
	private float t;
	private bool waiting_finished;
	/// <summary>
	/// Time limit in seconds chosen per level (60 or 120) and rewritten every frame. Nothing in
	/// this class reads it.
	/// </summary>
	public static int Time_Over;
	/// <summary>
	/// Goal-met flag for the current level, recomputed on every Update by most level blocks.
	/// Level_30 only ever sets it to true.
	/// </summary>
	public static bool win;
	public Image Torus_Win;
	public Sprite Torus;
	/// <summary>
	/// Captured in Start from Torus_Win's sprite as placed in the scene, so that initial sprite
	/// serves as the not-yet-met icon. Torus_Red_Disable is captured the same way, while
	/// Torus_Or_Disable is assigned in the Inspector.
	/// </summary>
	private Sprite Torus_Disable;
	public Image Torus_Or_Win;
	public Sprite Torus_Or;
	public Sprite Torus_Or_Disable;
	public Image Torus_Red_Win;
	public Sprite Torus_Red;
	private Sprite Torus_Red_Disable;
	/// <summary>
	/// Static so other code can read But_Image's current scale. Its x is 1 until Begin_Level runs
	/// and 0 afterwards.
	/// </summary>
	public static Vector3 But_Image_Scale = new Vector3 (1f, 1f, 1f);
	/// <summary>
	/// Start and Begin_Level use But_Image and the three buttons without checks, so every scene
	/// using this component needs them assigned.
	/// </summary>
	public Transform But_Image;
	public Text But_Text;
	public Text warning;
	public Button Pause_Play;
	public Button Actualisate;
	public Button Sound_Muet;

	public Text Follen_Torus;

	/// <summary>
	/// Setting Time.timeScale to 0 pauses physics and any time-scaled motion until Begin_Level
	/// restores it. The buttons stay non-interactable until then.
	/// </summary>
	void Start () {

		Time.timeScale = 0;
		Torus_Number = 0;
		Time_Over = 0;
		win = false;
		// Must run before Update replaces Torus_Win.sprite; otherwise the captured disabled sprite
		// would be a goal icon.
		Torus_Disable = Torus_Win.sprite;

		// A Unity object converts to false when it is unassigned, so the red disabled sprite is
		// only captured in scenes that provide Torus_Red_Win.
		if (Torus_Red_Win) {
			Torus_Red_Disable = Torus_Red_Win.sprite;
		}
		// Reassigned because the static may still hold the (0,1,1) scale that Begin_Level left in
		// a previously played scene.
		But_Image_Scale = new Vector3 (1f, 1f, 1f);
		But_Image.localScale = But_Image_Scale;
		Pause_Play.interactable = false;
		Actualisate.interactable = false;
		Sound_Muet.interactable = false;
	}

	/// <summary>
	/// Runs every frame even while Time.timeScale is 0, so the texts and icons update before
	/// Begin_Level. Time.deltaTime is 0 at that scale, so waiting cannot advance until time runs.
	/// </summary>
	void Update () {

		// Because of the &&, waiting is only called, and t only grows, on frames where the white
		// flag is true. At 60 frames per second the flag must be set on about 61 frames in total,
		// not necessarily in a row, before t passes 1 and the scene reloads.
		if (Torus_Detect.Torus_White_detected == true && waiting (1)) {
			
			// Reloads the current scene by build index. No return follows, so the level block
			// below still runs on this frame.
			Application.LoadLevel (Application.loadedLevel);
		} 
		// Each level is a separate if on the scene name rather than an else-if chain. Only one
		// name can match, so at most one block runs, and a scene whose name is not listed gets no
		// text, count or win updates.
		if (Application.loadedLevelName == "Level_01") {

			But_Text.text = "Put 06 Torus in shark beaks ";

			// This text is built before the count and target are refreshed below, so it shows the
			// previous frame's values. On the first frame both fields are still 0 and it reads
			// 0/0, then 0/6 from the next frame onward.
			Torus_Number_Text.text = Torus_Number + "/" + Torus_Number_max;

			Time_Over = 60;
			Torus_Number_max = 6;

			// Copied each frame rather than accumulated, so if Torus_Detect.NC drops, the count
			// and win drop with it.
			Torus_Number = Torus_Detect.NC;

			// Reaching or passing the target counts as met. With target 6, a count of 6 or 7 both
			// set win and the full Torus icon.
			if (Torus_Number >= Torus_Number_max) {
				win = true;
				Torus_Win.sprite = Torus;
			} else {
				win = false;
				Torus_Win.sprite = Torus_Disable;
			}
			// The Torus_Or icon only mirrors Torus_Detect.Torus_Or_detected and never affects win.
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}

		if (Application.loadedLevelName == "Level_02") {

			But_Text.text = "Put 08 Torus in shark beaks ";

			Torus_Number_Text.text = Torus_Number + "/" + Torus_Number_max;

			Time_Over = 60;
			Torus_Number_max = 8;

			Torus_Number = Torus_Detect.NC;

			if (Torus_Number >= Torus_Number_max) {
				win = true;
				Torus_Win.sprite = Torus;
			} else {
				win = false;
				Torus_Win.sprite = Torus_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}

		if (Application.loadedLevelName == "Level_03") {

			But_Text.text = "Put 08 Torus in shark beak ";

			Torus_Number_Text.text = Torus_Number + "/" + Torus_Number_max;

			Time_Over = 60;
			Torus_Number_max = 8;

			Torus_Number = Torus_Detect.NC;

			if (Torus_Number >= Torus_Number_max) {
				win = true;
				Torus_Win.sprite = Torus;
			} else {
				win = false;
				Torus_Win.sprite = Torus_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}
		if (Application.loadedLevelName == "Level_04") {

			But_Text.text = "Put 08 Torus in shark beaks";
			// Level_04 is the first block to write warning.text. Level_01 to Level_03 leave it as
			// it is in the scene.
			warning.text = "Warning : white torus restart level";

			Torus_Number_Text.text = Torus_Number + "/" + Torus_Number_max;

			Time_Over = 60;
			Torus_Number_max = 8;

			Torus_Number = Torus_Detect.NC;

			if (Torus_Number >= Torus_Number_max) {
				win = true;
				Torus_Win.sprite = Torus;
			} else {
				win = false;
				Torus_Win.sprite = Torus_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}
		if (Application.loadedLevelName == "Level_05") {

			But_Text.text = "Put 06 Torus in shark beaks";
			warning.text = "Warning : white torus restart level";

			Torus_Number_Text.text = Torus_Number + "/" + Torus_Number_max;

			Time_Over = 60;
			Torus_Number_max = 6;

			Torus_Number = Torus_Detect.NC;

			if (Torus_Number >= Torus_Number_max) {
				win = true;
				Torus_Win.sprite = Torus;
			} else {
				win = false;
				Torus_Win.sprite = Torus_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}
		if (Application.loadedLevelName == "Level_06") {

			But_Text.text = "Put 01 Torus in shark beak";
			warning.text = "Warning : white torus restart level";

			Torus_Number_Text.text = Torus_Number + "/" + Torus_Number_max;

			Time_Over = 60;
			Torus_Number_max = 1;

			Torus_Number = Torus_Detect.NC;

			if (Torus_Number >= Torus_Number_max) {
				win = true;
				Torus_Win.sprite = Torus;
			} else {
				win = false;
				Torus_Win.sprite = Torus_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}
		if (Application.loadedLevelName == "Level_07") {

			But_Text.text = "Put 01 Torus in one of shark beaks";
			warning.text = "Warning : white torus restart level";

			Torus_Number_Text.text = Torus_Number + "/" + Torus_Number_max;

			Time_Over = 60;
			Torus_Number_max = 1;

			Torus_Number = Torus_Detect.NC;

			if (Torus_Number >= Torus_Number_max) {
				win = true;
				Torus_Win.sprite = Torus;
			} else {
				win = false;
				Torus_Win.sprite = Torus_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}
		if (Application.loadedLevelName == "Level_08") {

			But_Text.text = "Put 08 purple Torus and 02 blue Torus in shark beaks";
			warning.text = "Warning : white torus restart level";

			// Only the combined Torus_Number appears here; the blue count of this level has no
			// text of its own.
			Torus_Number_Text.text = Torus_Number + "/" + Torus_Number_max;

			Time_Over = 120;
			Torus_Number_max = 8;
			Blue_Torus_Number_max = 2;

			Torus_Number = Torus_Detect.NC;
			blue_Torus_Number = Torus_Detect.NC_blue;

			// Both counts must meet their targets in the same frame: 8 from NC and 2 from NC_blue.
			if (Torus_Number >= Torus_Number_max && blue_Torus_Number >= Blue_Torus_Number_max) {
				win = true;
				Torus_Win.sprite = Torus;
			} else {
				win = false;
				Torus_Win.sprite = Torus_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}
		// Level_09 and Level_10 judge only the blue count. They update neither Torus_Number_Text
		// nor Torus_Win, so both keep whatever they last showed.
		if (Application.loadedLevelName == "Level_09") {

			But_Text.text = "Put 06 blue Torus in shark beaks";
			warning.text = "Warning : white torus restart level";

			Time_Over = 120;
			Blue_Torus_Number_max = 6;

			blue_Torus_Number = Torus_Detect.NC_blue;

			if (blue_Torus_Number >= Blue_Torus_Number_max) {
				win = true;
			} else {
				win = false;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}
		if (Application.loadedLevelName == "Level_10") {

			But_Text.text = "Put 01 blue Torus in shark beak";
			warning.text = "Warning : white torus restart level";

			Time_Over = 120;
			Blue_Torus_Number_max = 1;

			blue_Torus_Number = Torus_Detect.NC_blue;

			if (blue_Torus_Number >= Blue_Torus_Number_max) {
				win = true;
			} else {
				win = false;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}

		// Levels 11 to 15 follow the Level_01 pattern and differ only in their target: 6, or 4 for
		// Level_15.
		if (Application.loadedLevelName == "Level_11") {

			But_Text.text = "Put 06 Torus in shark beaks ";

			Torus_Number_Text.text = Torus_Number + "/" + Torus_Number_max;

			Time_Over = 60;
			Torus_Number_max = 6;

			Torus_Number = Torus_Detect.NC;

			if (Torus_Number >= Torus_Number_max) {
				win = true;
				Torus_Win.sprite = Torus;
			} else {
				win = false;
				Torus_Win.sprite = Torus_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}
		if (Application.loadedLevelName == "Level_12") {

			But_Text.text = "Put 06 Torus in shark beaks ";

			Torus_Number_Text.text = Torus_Number + "/" + Torus_Number_max;

			Time_Over = 60;
			Torus_Number_max = 6;

			Torus_Number = Torus_Detect.NC;

			if (Torus_Number >= Torus_Number_max) {
				win = true;
				Torus_Win.sprite = Torus;
			} else {
				win = false;
				Torus_Win.sprite = Torus_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}
		if (Application.loadedLevelName == "Level_13") {

			But_Text.text = "Put 06 Torus in shark beaks ";

			Torus_Number_Text.text = Torus_Number + "/" + Torus_Number_max;

			Time_Over = 60;
			Torus_Number_max = 6;

			Torus_Number = Torus_Detect.NC;

			if (Torus_Number >= Torus_Number_max) {
				win = true;
				Torus_Win.sprite = Torus;
			} else {
				win = false;
				Torus_Win.sprite = Torus_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}
		if (Application.loadedLevelName == "Level_14") {

			But_Text.text = "Put 06 Torus in shark beaks ";

			Torus_Number_Text.text = Torus_Number + "/" + Torus_Number_max;

			Time_Over = 60;
			Torus_Number_max = 6;

			Torus_Number = Torus_Detect.NC;

			if (Torus_Number >= Torus_Number_max) {
				win = true;
				Torus_Win.sprite = Torus;
			} else {
				win = false;
				Torus_Win.sprite = Torus_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}
		if (Application.loadedLevelName == "Level_15") {

			But_Text.text = "Put 04 Torus in shark beaks ";

			Torus_Number_Text.text = Torus_Number + "/" + Torus_Number_max;

			Time_Over = 60;
			Torus_Number_max = 4;


			Torus_Number = Torus_Detect.NC;

			if (Torus_Number >= Torus_Number_max){
				win = true;
				Torus_Win.sprite = Torus;
			} else {
				win = false;
				Torus_Win.sprite = Torus_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}

		if (Application.loadedLevelName == "Level_16") {
			But_Text.text = "Put 06 Torus in shark beaks ";
			// Level_16 has 120 seconds. As in Levels 17 to 20, the warning text is only displayed,
			// and nothing in this block checks the condition it describes.
			warning.text = "Warning : Touch sphere By Torus restart level ";

			Torus_Number_Text.text = Torus_Number + "/" + Torus_Number_max;

			Time_Over = 120;
			Torus_Number_max = 6;


			Torus_Number = Torus_Detect.NC;

			if (Torus_Number >= Torus_Number_max){
				win = true;
				Torus_Win.sprite = Torus;
			} else {
				win = false;
				Torus_Win.sprite = Torus_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}
		if (Application.loadedLevelName == "Level_17") {
			But_Text.text = "Put 02 Torus in shark beaks ";
			warning.text = "Warning : Touch the two rods By Torus restart level ";

			Torus_Number_Text.text = Torus_Number + "/" + Torus_Number_max;

			Time_Over = 60;
			Torus_Number_max = 2;


			Torus_Number = Torus_Detect.NC;

			if (Torus_Number >= Torus_Number_max){
				win = true;
				Torus_Win.sprite = Torus;
			} else {
				win = false;
				Torus_Win.sprite = Torus_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}
		if (Application.loadedLevelName == "Level_18") {
			But_Text.text = "Put 01 Torus in shark beaks ";
			warning.text = "Warning : Touch the two Yellow rods By Torus restart level ";

			Torus_Number_Text.text = Torus_Number + "/" + Torus_Number_max;

			Time_Over = 60;
			Torus_Number_max = 1;


			Torus_Number = Torus_Detect.NC;

			if (Torus_Number >= Torus_Number_max){
				win = true;
				Torus_Win.sprite = Torus;
			} else {
				win = false;
				Torus_Win.sprite = Torus_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}
		if (Application.loadedLevelName == "Level_19") {
			But_Text.text = "Put 02 Torus in shark beaks ";
			warning.text = "Warning : Touch the Yellow rods By Torus restart level ";

			Torus_Number_Text.text = Torus_Number + "/" + Torus_Number_max;

			Time_Over = 60;
			Torus_Number_max = 2;


			Torus_Number = Torus_Detect.NC;

			if (Torus_Number >= Torus_Number_max){
				win = true;
				Torus_Win.sprite = Torus;
			} else {
				win = false;
				Torus_Win.sprite = Torus_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}
		if (Application.loadedLevelName == "Level_20") {
			But_Text.text = "Put 02 Torus in shark beaks ";
			warning.text = "Warning : Touch the Yellow rods By Torus restart level ";

			Torus_Number_Text.text = Torus_Number + "/" + Torus_Number_max;

			Time_Over = 60;
			Torus_Number_max = 2;


			Torus_Number = Torus_Detect.NC;

			if (Torus_Number >= Torus_Number_max){
				win = true;
				Torus_Win.sprite = Torus;
			} else {
				win = false;
				Torus_Win.sprite = Torus_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}

		//Level 21
		if (Application.loadedLevelName == "Level_21") {

			But_Text.text = "Entrap 02 sharks by putting the Torus in their beaks ";
			warning.text = " ";

			Torus_Number_Text.text = Torus_Number + "/" + Torus_Number_max;

			Time_Over = 60;
			Torus_Number_max = 2;


			// Derived count. With NShark at 2 it is 0, at 1 it is 1, and at 0 it reaches the
			// target 2 and sets win. An NShark above 2 gives a negative count.
			Torus_Number = 2 - Torus_Detect.NShark;

			if (Torus_Number >= Torus_Number_max){
				win = true;
				Torus_Win.sprite = Torus;
			} else {
				win = false;
				Torus_Win.sprite = Torus_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}
		if (Application.loadedLevelName == "Level_22") {

			But_Text.text = "Put 02 Torus in shark beaks";
			warning.text = "Warning : white torus restart level";

			Torus_Number_Text.text = Torus_Number + "/" + Torus_Number_max;

			Time_Over = 60;
			Torus_Number_max = 2;

			Torus_Number = Torus_Detect.NC;

			if (Torus_Number >= Torus_Number_max) {
				win = true;
				Torus_Win.sprite = Torus;
			} else {
				win = false;
				Torus_Win.sprite = Torus_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}
		if (Application.loadedLevelName == "Level_23") {

			But_Text.text = "Move the shark to get 02 Torus";
			warning.text = "Warning : white torus restart level";

			Torus_Number_Text.text = Torus_Number + "/" + Torus_Number_max;

			Time_Over = 60;
			Torus_Number_max = 2;

			Torus_Number = Torus_Detect.NC;

			if (Torus_Number >= Torus_Number_max) {
				win = true;
				Torus_Win.sprite = Torus;
			} else {
				win = false;
				Torus_Win.sprite = Torus_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}
		if (Application.loadedLevelName == "Level_24") {

			// Level_24 adds a lost-torus limit on top of the usual count test.
			But_Text.text = "Move the shark to get 03 Torus";
			warning.text = "Warning : Do not allow the fall of more than 30 Torus";

			// Rebuilt every frame from OUT_Screen.follen_Torus, a static written outside this
			// class.
			Follen_Torus.text = "Torus Lost : " + OUT_Screen.follen_Torus.ToString();

			// Strictly greater: 30 lost torus still allow play, and the 31st reloads the scene.
			// The rest of this block still runs on that frame.
			if (OUT_Screen.follen_Torus > 30) {

				Application.LoadLevel (Application.loadedLevel);
			}

			Torus_Number_Text.text = Torus_Number + "/" + Torus_Number_max;

			Time_Over = 60;
			Torus_Number_max = 3;


			Torus_Number = Torus_Detect.NC;

			if (Torus_Number >= Torus_Number_max){
				win = true;
				Torus_Win.sprite = Torus;
			} else {
				win = false;
				Torus_Win.sprite = Torus_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}
		if (Application.loadedLevelName == "Level_25") {

			But_Text.text = "Put 03 Torus in shark beaks";
			warning.text = "Warning : Do not allow the fall of more than 15 Torus";

			Follen_Torus.text = "Torus Lost : " + OUT_Screen.follen_Torus.ToString();

			// Same rule with a limit of 15, so the 16th lost torus reloads the scene.
			if (OUT_Screen.follen_Torus > 15) {


				Application.LoadLevel (Application.loadedLevel);
			}

			Torus_Number_Text.text = Torus_Number + "/" + Torus_Number_max;

			Time_Over = 60;
			Torus_Number_max = 3;

			Torus_Number = Torus_Detect.NC;

			if (Torus_Number >= Torus_Number_max) {
				win = true;
				Torus_Win.sprite = Torus;
			} else {
				win = false;
				Torus_Win.sprite = Torus_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}
		if (Application.loadedLevelName == "Level_26") {

			But_Text.text = "Put 02 Torus in shark beaks";
			warning.text = "Warning : Do not allow the balls touch the shark";

			Torus_Number_Text.text = Torus_Number + "/" + Torus_Number_max;

			Time_Over = 60;
			Torus_Number_max = 2;

			Torus_Number = Torus_Detect.NC;

			if (Torus_Number >= Torus_Number_max) {
				win = true;
				Torus_Win.sprite = Torus;
			} else {
				win = false;
				Torus_Win.sprite = Torus_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}
		if (Application.loadedLevelName == "Level_27") {

			But_Text.text = "Move the shark to get 02 Torus";
			warning.text = "";

			Torus_Number_Text.text = Torus_Number + "/" + Torus_Number_max;

			Time_Over = 60;
			Torus_Number_max = 2;

			Torus_Number = Torus_Detect.NC;

			if (Torus_Number >= Torus_Number_max) {
				win = true;
				Torus_Win.sprite = Torus;
			} else {
				win = false;
				Torus_Win.sprite = Torus_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}
		if (Application.loadedLevelName == "Level_28") {

			But_Text.text = "Move the shark to get 02 Torus";
			warning.text = "Warning : Do not allow the balls touch the shark";

			Torus_Number_Text.text = Torus_Number + "/" + Torus_Number_max;

			Time_Over = 60;
			Torus_Number_max = 2;

			Torus_Number = Torus_Detect.NC;

			if (Torus_Number >= Torus_Number_max) {
				win = true;
				Torus_Win.sprite = Torus;
			} else {
				win = false;
				Torus_Win.sprite = Torus_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}
		if (Application.loadedLevelName == "Level_29") {

			But_Text.text = "Move the shark to get 02 Torus";
			warning.text = "touch the yellow parts of Big Machine Restart Level";

			Torus_Number_Text.text = Torus_Number + "/" + Torus_Number_max;

			Time_Over = 60;
			Torus_Number_max = 2;

			Torus_Number = Torus_Detect.NC;

			if (Torus_Number >= Torus_Number_max) {
				win = true;
				Torus_Win.sprite = Torus;
			} else {
				win = false;
				Torus_Win.sprite = Torus_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}
		if (Application.loadedLevelName == "Level_30") {

			But_Text.text = "pass inside Torus and leave the big Machine";
			warning.text = "Warning :touch the yellow parts of Big Machine Restart Level ";

			Time_Over = 60;
			// Level_30 assigns a target and a count, but the win test below uses neither, and its
			// counter text is not updated.
			Torus_Number_max = 1;

			Torus_Number = Torus_Detect.NC;

			// The Torus icon turns full as soon as pass_torus is true. Win also needs
			// Move_Requin.other_side, and nothing in this block sets it back to false, so once set
			// it stays true until Start runs again.
			if (Torus_Detect.pass_torus == true) {
				if (Move_Requin.other_side == true) {
					win = true;
				}
				Torus_Win.sprite = Torus;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}
		if (Application.loadedLevelName == "Level_31") {

			But_Text.text = "Put 03 Torus in bar which has the same color";
			warning.text = "";


			// Each color has its own counter text, and both show the previous frame's values as in
			// the earlier levels.
			Torus_Number_Text.text = blue_Torus_Number + "/" + Blue_Torus_Number_max;
			Red_Torus_Number_Text.text = Red_Torus_Number + "/" + Red_Torus_Number_max;

			Time_Over = 60;
			Blue_Torus_Number_max = 3;
			blue_Torus_Number = Torus_Detect.NC_blue;

			Red_Torus_Number_max = 3;
			Red_Torus_Number = Torus_Detect.NC_red;

			// Level_31 is met when either color reaches 3. For example, 3 blue and 0 red sets win,
			// whereas Levels 32 to 37 need both colors.
			if (blue_Torus_Number >= Blue_Torus_Number_max || Red_Torus_Number >= Red_Torus_Number_max) {
				win = true;
			} else {
				win = false;
			}
			// Each color icon turns full on its own, independently of the combined win.
			if (blue_Torus_Number >= Blue_Torus_Number_max) {
				Torus_Win.sprite = Torus;
			} else {
				Torus_Win.sprite = Torus_Disable;
			}

			if (Red_Torus_Number >= Red_Torus_Number_max) {
				// Levels 31 to 37 use Torus_Red_Win directly, so their scenes must assign it.
				Torus_Red_Win.sprite = Torus_Red;
			} else {
				Torus_Red_Win.sprite = Torus_Red_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}

		if (Application.loadedLevelName == "Level_32") {

			But_Text.text = "Put 03 blue Torus on blue Box\nPut 01 red Torus on red Box";
			warning.text = "";


			Torus_Number_Text.text = blue_Torus_Number + "/" + Blue_Torus_Number_max;
			Red_Torus_Number_Text.text = Red_Torus_Number + "/" + Red_Torus_Number_max;

			Time_Over = 60;
			Blue_Torus_Number_max = 3;
			blue_Torus_Number = Torus_Detect.NC_blue;


			Red_Torus_Number_max = 1;
			Red_Torus_Number = Torus_Detect.NC_red;

			// Both colors must meet their targets on the same frame: 3 blue and 1 red here.
			if (blue_Torus_Number >= Blue_Torus_Number_max && Red_Torus_Number >= Red_Torus_Number_max) {
				win = true;
			} else {
				win = false;
			}
			if (blue_Torus_Number >= Blue_Torus_Number_max) {
				Torus_Win.sprite = Torus;
			} else {
				Torus_Win.sprite = Torus_Disable;
			}

			if (Red_Torus_Number >= Red_Torus_Number_max) {
				Torus_Red_Win.sprite = Torus_Red;
			} else {
				Torus_Red_Win.sprite = Torus_Red_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}

		if (Application.loadedLevelName == "Level_33") {

			But_Text.text = "Put 01 blue Torus on blue Box\nPut 01 red Torus on red Box";
			warning.text = "";


			Torus_Number_Text.text = blue_Torus_Number + "/" + Blue_Torus_Number_max;
			Red_Torus_Number_Text.text = Red_Torus_Number + "/" + Red_Torus_Number_max;

			Time_Over = 60;
			Blue_Torus_Number_max = 1;
			blue_Torus_Number = Torus_Detect.NC_blue;


			Red_Torus_Number_max = 1;
			Red_Torus_Number = Torus_Detect.NC_red;

			if (blue_Torus_Number >= Blue_Torus_Number_max && Red_Torus_Number >= Red_Torus_Number_max) {
				win = true;
			} else {
				win = false;
			}
			if (blue_Torus_Number >= Blue_Torus_Number_max) {
				Torus_Win.sprite = Torus;
			} else {
				Torus_Win.sprite = Torus_Disable;
			}

			if (Red_Torus_Number >= Red_Torus_Number_max) {
				Torus_Red_Win.sprite = Torus_Red;
			} else {
				Torus_Red_Win.sprite = Torus_Red_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}

		if (Application.loadedLevelName == "Level_34") {

			But_Text.text = "Put 01 blue Torus on blue Box\nPut 01 red Torus on red Box";
			warning.text = "";


			Torus_Number_Text.text = blue_Torus_Number + "/" + Blue_Torus_Number_max;
			Red_Torus_Number_Text.text = Red_Torus_Number + "/" + Red_Torus_Number_max;

			Time_Over = 60;
			Blue_Torus_Number_max = 1;
			blue_Torus_Number = Torus_Detect.NC_blue;


			Red_Torus_Number_max = 1;
			Red_Torus_Number = Torus_Detect.NC_red;

			if (blue_Torus_Number >= Blue_Torus_Number_max && Red_Torus_Number >= Red_Torus_Number_max) {
				win = true;
			} else {
				win = false;
			}
			if (blue_Torus_Number >= Blue_Torus_Number_max) {
				Torus_Win.sprite = Torus;
			} else {
				Torus_Win.sprite = Torus_Disable;
			}

			if (Red_Torus_Number >= Red_Torus_Number_max) {
				Torus_Red_Win.sprite = Torus_Red;
			} else {
				Torus_Red_Win.sprite = Torus_Red_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}
		if (Application.loadedLevelName == "Level_35") {

			But_Text.text = "touch the red box 30 times by the red torus\nOr Torus don't touch box";
			warning.text = "Warning : touch the blue box more than 2 times by the blue torus restart level";


			Torus_Number_Text.text = blue_Torus_Number + "/" + Blue_Torus_Number_max;
			Red_Torus_Number_Text.text = Red_Torus_Number + "/" + Red_Torus_Number_max;

			Time_Over = 60;
			Red_Torus_Number_max = 30;
			// Level_35 counts touches instead: red from Torus_Detect.NC_Touch with target 30, blue
			// from NC_Touch_blue with target 3.
			Red_Torus_Number = Torus_Detect.NC_Touch;

			Blue_Torus_Number_max = 3;
			blue_Torus_Number = Torus_Detect.NC_Touch_blue;


			
			// Win depends only on the red touch count; the blue count acts only as a failure limit
			// below.
			if (Red_Torus_Number >= Red_Torus_Number_max) {
				win = true;
			} else {
				win = false;
			}
			// Reaching 3 blue touches reloads the scene, so 2 are tolerated and the 3rd restarts
			// the level.
			if (blue_Torus_Number >= Blue_Torus_Number_max) {
				Application.LoadLevel (Application.loadedLevel);
			}
			// Same test as the reload above, so the full blue icon is set only on frames that also
			// request the restart.
			if (blue_Torus_Number >= Blue_Torus_Number_max) {
				Torus_Win.sprite = Torus;
			} else {
				Torus_Win.sprite = Torus_Disable;
			}

			if (Red_Torus_Number >= Red_Torus_Number_max) {
				Torus_Red_Win.sprite = Torus_Red;
			} else {
				Torus_Red_Win.sprite = Torus_Red_Disable;
			}
			// Reads Torus_Detect.Torus_Or_touched instead of Torus_Or_detected. The icon is full
			// once that flag is true.
			if (Torus_Detect.Torus_Or_touched == false) {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			} else {
				Torus_Or_Win.sprite = Torus_Or;
			}
		}
		if (Application.loadedLevelName == "Level_36") {

			But_Text.text = "Put 02 blue Torus on blue Box\nPut 01 red Torus on red Box";
			warning.text = "";


			Torus_Number_Text.text = blue_Torus_Number + "/" + Blue_Torus_Number_max;
			Red_Torus_Number_Text.text = Red_Torus_Number + "/" + Red_Torus_Number_max;

			Time_Over = 60;
			Blue_Torus_Number_max = 2;
			blue_Torus_Number = Torus_Detect.NC_blue;


			Red_Torus_Number_max = 1;
			Red_Torus_Number = Torus_Detect.NC_red;

			if (blue_Torus_Number >= Blue_Torus_Number_max && Red_Torus_Number >= Red_Torus_Number_max) {
				win = true;
			} else {
				win = false;
			}
			if (blue_Torus_Number >= Blue_Torus_Number_max) {
				Torus_Win.sprite = Torus;
			} else {
				Torus_Win.sprite = Torus_Disable;
			}

			if (Red_Torus_Number >= Red_Torus_Number_max) {
				Torus_Red_Win.sprite = Torus_Red;
			} else {
				Torus_Red_Win.sprite = Torus_Red_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}
		if (Application.loadedLevelName == "Level_37") {

			But_Text.text = "Put 02 blue Torus on blue Box\nPut 02 red Torus on red Box";
			warning.text = "";


			Torus_Number_Text.text = blue_Torus_Number + "/" + Blue_Torus_Number_max;
			Red_Torus_Number_Text.text = Red_Torus_Number + "/" + Red_Torus_Number_max;

			Time_Over = 60;
			Blue_Torus_Number_max = 2;
			blue_Torus_Number = Torus_Detect.NC_blue;


			Red_Torus_Number_max = 2;
			Red_Torus_Number = Torus_Detect.NC_red;

			if (blue_Torus_Number >= Blue_Torus_Number_max && Red_Torus_Number >= Red_Torus_Number_max) {
				win = true;
			} else {
				win = false;
			}
			if (blue_Torus_Number >= Blue_Torus_Number_max) {
				Torus_Win.sprite = Torus;
			} else {
				Torus_Win.sprite = Torus_Disable;
			}

			if (Red_Torus_Number >= Red_Torus_Number_max) {
				Torus_Red_Win.sprite = Torus_Red;
			} else {
				Torus_Red_Win.sprite = Torus_Red_Disable;
			}
			if (Torus_Detect.Torus_Or_detected == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}
		}

		if (Application.loadedLevelName == "Level_38") {
			But_Text.text = "put the Boxes in the same line";
			warning.text = "Do not allow the exit of Boxes from the bottom";

			Time_Over = 60;
			// Levels 38 to 40 ignore torus counts. Win follows Obj_Out_Screen.aligned each frame,
			// and the Torus_Or icon follows Move_YPos.Torus_Or_touched; both are statics set
			// outside this class.
			if (Obj_Out_Screen.aligned == true) {
				win = true;
			} else {
				win = false;
			}
			if (Move_YPos.Torus_Or_touched == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}


		}

		if (Application.loadedLevelName == "Level_39") {
			But_Text.text = "put the Boxes in the same line";
			warning.text = "Do not allow the exit of Boxes from the bottom";

			Time_Over = 60;
			if (Obj_Out_Screen.aligned == true) {
				win = true;
			} else {
				win = false;
			}
			if (Move_YPos.Torus_Or_touched == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}


		}

		if (Application.loadedLevelName == "Level_40") {
			But_Text.text = "put the Boxes in the same line";
			warning.text = "Do not allow the exit of Boxes from the bottom";

			Time_Over = 60;
			if (Obj_Out_Screen.aligned == true) {
				win = true;
			} else {
				win = false;
			}
			if (Move_YPos.Torus_Or_touched == true) {
				Torus_Or_Win.sprite = Torus_Or;
			} else {
				Torus_Or_Win.sprite = Torus_Or_Disable;
			}


		}
	}

	/// <summary>
	/// Public with no caller in this class. It restores normal time, sets But_Image's x scale to 0
	/// while y and z stay 1, and makes the three buttons usable.
	/// </summary>
	public void Begin_Level () {

		Time.timeScale = 1;

		// Stored in the static too, so code reading But_Image_Scale sees the collapsed scale.
		But_Image_Scale = new Vector3 (0f, 1f, 1f);
		But_Image.localScale = But_Image_Scale;
		Pause_Play.interactable = true;
		Actualisate.interactable = true;
		Sound_Muet.interactable = true;
	}

	/// <summary>
	/// Adds this frame's scaled delta time to t and reports whether the total exceeds s seconds.
	/// For example, calls covering 0.6 s and then 0.5 s bring t to 1.1, so waiting(1) returns true,
	/// and it stays true on every later call because t is never reduced.
	/// </summary>
	bool waiting(int s){
		t += Time.deltaTime;
		// Strictly greater, so a t exactly equal to s still returns false.
		if (t > s) {
			waiting_finished = true;
		}else {
			waiting_finished = false;
		}
		return waiting_finished;
	}
	
}
