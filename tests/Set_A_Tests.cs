/*
 * Drives set A's ring game through the Scene helper. Each test opens a level by name, adds the
 * components it needs, seats, enters or exits rings or drags objects, and advances a number of
 * frames. It then checks static flags and counters and the text and sprites on screen. Values such
 * as Win_Condition.win, the Torus_Detect counts and OUT_Screen.follen_Torus are static and read
 * across components, so most checks follow a Scene.Run that lets frame logic see the new state.
 * Further tests cover the clock, pause and mute, blasts, menus, saved progress, layout and banner
 * logging.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The jobs of set A, the 40-level ring game with sharks.</summary>
public class Set_A_Tests
{
	/// <summary>
	/// Level_01 needs six plain rings: five leave the counter at 5/6 and the win flag false, and
	/// the sixth completes it. The expected goal text keeps its trailing space, and 60 is the
	/// level's Time_Over in seconds.
	/// </summary>
	[Fact]
	public void Level_01_is_won_with_six_rings_in_the_beaks ()
	{
		Win_Condition goal = Scene.Level_A("Level_01", out Torus_Detect peg);
		Scene.Seat(peg, "D", 5);
		Scene.Run(3);
		Assert.Equal("Put 06 Torus in shark beaks ", goal.But_Text.text);
		Assert.Equal("5/6", goal.Torus_Number_Text.text);
		Assert.False(Win_Condition.win);
		Scene.Seat(peg, "D", 1);
		Scene.Run(3);
		Assert.Equal("6/6", goal.Torus_Number_Text.text);
		Assert.True(Win_Condition.win);
		// On a win the plain ring icon takes its lit sprite, while the gold icon keeps its
		// disabled sprite because no gold ring was seated.
		Assert.Equal(goal.Torus, goal.Torus_Win.sprite);
		Assert.Equal(goal.Torus_Or_Disable, goal.Torus_Or_Win.sprite);
		Assert.Equal(60, Win_Condition.Time_Over);

		// Level_20 asks for two rings, as its text says.
		goal = Scene.Level_A("Level_20", out peg);
		// Level_A starts a fresh level, so the count begins at zero rather than carrying
		// Level_01's six: one ring shows 1/2.
		Scene.Seat(peg, "D", 1);
		Scene.Run(3);
		Assert.Equal("1/2", goal.Torus_Number_Text.text);
		Assert.False(Win_Condition.win);
	}

	/// <summary>
	/// Each block opens a new level and checks one kind of goal. Win is read again after every
	/// block, so a block only passes if opening the level starts it unwon.
	/// </summary>
	[Fact]
	public void Level_goals_with_blue_rings_sharks_colours_and_touches ()
	{
		// Count and blue: eight purple rings, and they are not enough without the two blue ones.
		Win_Condition goal = Scene.Level_A("Level_08", out Torus_Detect peg);
		// Level_08 wants eight plain and two blue rings. Six plain and two blue show 6/8, so blue
		// rings do not add to the plain counter.
		Scene.Seat(peg, "D", 6);
		Scene.Seat(peg, "blue", 2);
		Scene.Run(3);
		Assert.Equal("6/8", goal.Torus_Number_Text.text);
		Assert.False(Win_Condition.win);
		Scene.Seat(peg, "D", 2);
		// Eight plain rings with one blue ring leaving are still short. Seating one blue ring
		// brings the blue count back to two and wins.
		Scene.Exit(peg, Scene.Ring("blue"));
		Scene.Run(3);
		Assert.False(Win_Condition.win);
		Scene.Seat(peg, "blue", 1);
		Scene.Run(3);
		Assert.True(Win_Condition.win);
		// Level_08 gives 120 seconds, twice Level_01's.
		Assert.Equal(120, Win_Condition.Time_Over);

		// Blue only: plain rings count for nothing.
		Scene.Level_A("Level_09", out peg);
		Scene.Seat(peg, "D", 6);
		Scene.Run(3);
		Assert.False(Win_Condition.win);
		Scene.Seat(peg, "blue", 6);
		Scene.Run(3);
		Assert.True(Win_Condition.win);

		// 2 - sharks left: won once both sharks are gone.
		Scene.Open_A("Level_21");
		// Both sharks are created with the shark tag before Win_Condition is added. Object.Destroy
		// only takes effect at the end of a frame, hence the Run(4) before each check: 0/2 becomes
		// 1/2 after the first removal.
		GameObject[] sharks = { new GameObject("shark") { tag = "shark" }, new GameObject("shark") { tag = "shark" } };
		goal = Scene.Add<Win_Condition>();
		Scene.Add<Torus_Detect>("peg");
		Scene.Run(3);
		Assert.Equal("0/2", goal.Torus_Number_Text.text);
		Object.Destroy(sharks[0]);
		Scene.Run(4);
		Assert.Equal("1/2", goal.Torus_Number_Text.text);
		Assert.False(Win_Condition.win);
		Object.Destroy(sharks[1]);
		Scene.Run(4);
		Assert.True(Win_Condition.win);

		// Either colour (31) against both colours (32), red counted on a red peg only.
		goal = Scene.Level_A("Level_31", out peg, "red");
		// Three red rings on a red peg win Level_31 and light the red ring icon.
		Scene.Seat(peg, "red", 3);
		Scene.Run(3);
		Assert.True(Win_Condition.win);
		Assert.Equal(goal.Torus_Red, goal.Torus_Red_Win.sprite);
		// Level_32 on a blue peg: the red ring seated there is not counted, so three blue rings
		// alone do not win.
		Scene.Level_A("Level_32", out peg, "blue");
		Scene.Seat(peg, "blue", 3);
		Scene.Seat(peg, "red", 1);
		Scene.Run(3);
		Assert.False(Win_Condition.win);
		// A second peg tagged red is added and given a frame. Three more blue rings on the first
		// peg and one red ring on the red peg then win, because red counts once it sits on a red
		// peg.
		Torus_Detect red_Peg = Scene.Add<Torus_Detect>("red peg", "red");
		Scene.Run(1);
		Scene.Seat(peg, "blue", 3);
		Scene.Seat(red_Peg, "red", 1);
		Scene.Run(3);
		Assert.True(Win_Condition.win);

		// Level_33 reads the same counts from Torus_Detect.
		goal = Scene.Level_A("Level_33", out peg, "red");
		// One red ring alone does not win Level_33. Adding one blue ring and one gold ring does,
		// with the red counter at 1/1 and the gold icon lit.
		Scene.Seat(peg, "red", 1);
		Scene.Run(3);
		Assert.False(Win_Condition.win);
		Scene.Seat(peg, "blue", 1);
		Scene.Seat(peg, "OR", 1);
		Scene.Run(3);
		Assert.True(Win_Condition.win);
		Assert.Equal("1/1", goal.Red_Torus_Number_Text.text);
		Assert.Equal(goal.Torus_Or, goal.Torus_Or_Win.sprite);

		// Touches (35): 30 red touches win, the third blue bar touch reloads.
		Scene.Level_A("Level_35", out peg, "red");
		// Thirty red seats on a red peg reach the thirty red touches that win Level_35.
		Scene.Seat(peg, "red", 30);
		Scene.Run(3);
		Assert.True(Win_Condition.win);
		Scene.Level_A("Level_35", out peg, "blue");
		// On a blue peg, two blue bar touches leave the level in place (the peg object still
		// exists), and the third reloads Level_35.
		Scene.Seat(peg, "blue_bar", 2);
		Scene.Run(3);
		Assert.True(peg);
		Scene.Seat(peg, "blue_bar", 1);
		Scene.Run(3);
		Assert.True(Scene.Reloaded(peg, "Level_35"));
	}

	[Fact]
	public void Level_24_reloads_on_the_31st_fallen_ring ()
	{
		// Three plain rings win Level_24, but the win does not stop the fall check that follows.
		Win_Condition goal = Scene.Level_A("Level_24", out Torus_Detect peg);
		OUT_Screen bottom = Scene.Add<OUT_Screen>();
		Scene.Seat(peg, "D", 2);
		Scene.Run(3);
		Assert.False(Win_Condition.win);
		Scene.Seat(peg, "D", 1);
		Scene.Run(3);
		Assert.True(Win_Condition.win);
		// Thirty plain rings and one blue ring reach the bottom. The blue one is not counted, so
		// follen_Torus stays 30, the text reads Torus Lost : 30 and nothing reloads. The next
		// plain ring makes 31 and reloads.
		for (int i = 0; i < 30; i++) Scene.Enter(bottom, Scene.Ring());
		Scene.Enter(bottom, Scene.Ring("blue"));
		Scene.Run(2);
		Assert.Equal(30, OUT_Screen.follen_Torus);
		Assert.Equal("Torus Lost : 30", goal.Follen_Torus.text);
		Assert.True(peg);
		Scene.Enter(bottom, Scene.Ring());
		Scene.Run(2);
		Assert.True(Scene.Reloaded(peg, "Level_24"));
	}

	[Fact]
	public void Level_30_needs_the_ring_passed_and_the_shark_past_its_mark ()
	{
		// Level_30 is won only once a ring has passed the peg and the shark has crossed
		// Other_Side.
		Win_Condition goal = Scene.Level_A("Level_30", out Torus_Detect peg);
		Move_Requin shark = Scene.Add<Move_Requin>();
		shark.transform.position = new Vector3(-3f, 1f, 2f);
		shark.Other_Side.position = new Vector3(2f, 0f, 0f);
		Scene.Run(1);
		// Dragging changes only the shark's x: y 1 and z 2 are kept while x goes from -3 to 1.
		// That is still left of Other_Side at x 2, so other_side stays false.
		Scene.Drag(shark, 450f, 100f);
		Scene.Run(2);
		Assert.Equal(new Vector3(1f, 1f, 2f).ToString(), shark.transform.position.ToString());
		Assert.False(Move_Requin.other_side);
		// With the ring passed, the ring icon lights, but the level stays unwon until the shark
		// crosses.
		Scene.Seat(peg, "D", 1);
		Scene.Run(2);
		Assert.True(Torus_Detect.pass_torus);
		Assert.Equal(goal.Torus, goal.Torus_Win.sprite);
		Assert.False(Win_Condition.win);
		// The second drag puts x at 4, past 2, which sets other_side and completes the win.
		Scene.Drag(shark, 600f, 400f);
		Scene.Run(2);
		Assert.Equal(4f, shark.transform.position.x);
		Assert.True(Move_Requin.other_side);
		Assert.True(Win_Condition.win);
	}

	[Fact]
	public void Level_38_boxes_on_one_line_win_falling_out_reloads ()
	{
		Win_Condition goal = Scene.Level_A("Level_38", out Torus_Detect peg);
		Move_YPos[] boxes = Enumerable.Range(0, 3).Select(i => Scene.Add<Move_YPos>("box " + i)).ToArray();
		for (int i = 0; i < 3; i++)
		{
			// Boxes start at heights 0, 1 and 2, each with a collider so that rings and the bottom
			// trigger can meet them.
			boxes[i].transform.position = new Vector3(2f * i, i, 0f);
			boxes[i].gameObject.AddComponent<Collider>();
		}
		Obj_Out_Screen bottom = Scene.Add<Obj_Out_Screen>();
		// The bottom trigger is given the three box transforms. With three different heights the
		// level is not won.
		bottom.Boxes = boxes.Select(b => b.transform).ToArray();
		Scene.Run(2);
		Assert.False(Win_Condition.win);
		// Box 1 drops from y 1 to 0 with x kept at 2. Box 2 is still at y 2, so the boxes are not
		// yet aligned.
		Scene.Drag(boxes[1], 700f, 250f);
		Scene.Run(2);
		Assert.Equal(new Vector3(2f, 0f, 0f).ToString(), boxes[1].transform.position.ToString());
		Assert.False(Win_Condition.win);
		// Once box 2 is dragged down, all three stand on one line and aligned and win are set. The
		// gold icon stays disabled until a gold ring enters box 0.
		Scene.Drag(boxes[2], 100f, 255f);
		Scene.Run(2);
		Assert.True(Obj_Out_Screen.aligned);
		Assert.True(Win_Condition.win);
		Assert.Equal(goal.Torus_Or_Disable, goal.Torus_Or_Win.sprite);
		Scene.Enter(boxes[0], Scene.Ring("OR"));
		Scene.Run(2);
		Assert.Equal(goal.Torus_Or, goal.Torus_Or_Win.sprite);
		// A plain ring reaching the bottom is ignored, while a box reaching it reloads Level_38.
		Scene.Enter(bottom, Scene.Ring());
		Scene.Run(1);
		Assert.True(bottom);
		Scene.Enter(bottom, boxes[2]);
		Scene.Run(1);
		Assert.True(Scene.Reloaded(bottom, "Level_38"));

		// aligned is not carried over: the next box level is not won while its boxes stand apart.
		Scene.Open_A("Level_39");
		Scene.Add<Win_Condition>();
		Scene.Add<Win_Window>();
		bottom = Scene.Add<Obj_Out_Screen>();
		// Box a sits at the origin and box b at y 3, so the two heights differ by three units.
		bottom.Boxes = new[] { new GameObject("box a").transform, new GameObject("box b").transform };
		bottom.Boxes[1].position = new Vector3(2f, 3f, 0f);
		Scene.Run(2);
		Assert.False(Win_Window.winning);
	}

	[Fact]
	public void Time_and_buttons_wait_for_Begin_Level ()
	{
		// The level is set up by hand and Begin_Level is not yet called. Time is frozen,
		// Pause_Play, Actualisate and Sound_Muet are off, and the start image is full size.
		Scene.Open_A("Level_01");
		Win_Condition goal = Scene.Add<Win_Condition>();
		Scene.Add<Torus_Detect>("peg");
		Scene.Run(2);
		Assert.Equal(0f, Time.timeScale);
		Assert.False(goal.Pause_Play.interactable || goal.Actualisate.interactable || goal.Sound_Muet.interactable);
		Assert.Equal(1f, goal.But_Image.localScale.x);
		// Begin_Level restores time, hides the start image by scaling it to 0 and enables the
		// three buttons.
		goal.Begin_Level();
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0f, goal.But_Image.localScale.x);
		Assert.True(goal.Pause_Play.interactable && goal.Actualisate.interactable && goal.Sound_Muet.interactable);
	}

	[Fact]
	public void A_white_ring_reloads_after_more_than_a_second ()
	{
		// A white ring is seated on Level_04. Four frames of 0.25 s make exactly 1 s and leave the
		// level in place; the fifth, at 1.25 s, reloads it.
		Scene.Level_A("Level_04", out Torus_Detect peg);
		Scene.Seat(peg, "white", 1);
		Scene.Run(4, 0.25f);
		Assert.True(peg);
		Scene.Run(1, 0.25f);
		Assert.True(Scene.Reloaded(peg, "Level_04"));
	}

	[Fact]
	public void A_seated_ring_is_counted_and_heavy ()
	{
		// Entering the peg counts the ring in NC and sets its parent body's mass to 0.5. Leaving
		// drops NC back to 0 and the mass to 0.05.
		Scene.Level_A("Level_01", out Torus_Detect peg);
		Collider ring = Scene.Ring();
		Scene.Enter(peg, ring);
		Scene.Run(1);
		Assert.Equal(1, Torus_Detect.NC);
		Assert.Equal(0.5f, ring.transform.parent.GetComponent<Rigidbody>().mass);
		Scene.Exit(peg, ring);
		Scene.Run(1);
		Assert.Equal(0, Torus_Detect.NC);
		Assert.Equal(0.05f, ring.transform.parent.GetComponent<Rigidbody>().mass);
	}

	[Fact]
	public void Ring_detection_by_tag_and_level ()
	{
		// A blue bar on a blue peg counts and is a touch; red counts on a red peg only.
		Scene.Level_A("Level_01", out Torus_Detect peg, "blue");
		Scene.Seat(peg, "blue_bar", 1);
		Scene.Seat(peg, "red", 1);
		Scene.Seat(peg, "OR", 1);
		Scene.Run(1);
		Assert.Equal(1, Torus_Detect.NC_blue);
		Assert.Equal(1, Torus_Detect.NC_Touch_blue);
		Assert.Equal(0, Torus_Detect.NC_red);
		Assert.True(Torus_Detect.Torus_Or_detected);

		// 27 to 29: a seated ring rides the shark and is let go when it leaves.
		Scene.Open_A("Level_27");
		Transform shark = new GameObject("shark").transform;
		// On levels 27 to 29 the peg is given the shark transform. The ring body at x 1 follows
		// the shark's move to y 3 without a frame run, ending at (1, 3, 0), so it moves with the
		// shark and keeps its offset.
		peg = Scene.Add<Torus_Detect>("peg", "Untagged", shark);
		Collider ring = Scene.Ring();
		ring.transform.parent.position = new Vector3(1f, 0f, 0f);
		Scene.Enter(peg, ring);
		shark.position = new Vector3(0f, 3f, 0f);
		Assert.Equal(new Vector3(1f, 3f, 0f).ToString(), ring.transform.parent.position.ToString());
		// Leaving the peg detaches the ring body from the shark.
		Scene.Exit(peg, ring);
		Assert.Null(ring.transform.parent.parent);

		// 21: the seated gold ring is gone a second later, but not once it has left the peg.
		Scene.Open_A("Level_21");
		peg = Scene.Add<Torus_Detect>("peg");
		Scene.Run(1);
		// The gold ring sits 30 frames, leaves for 60 and survives. Back on the peg it is still
		// there after 50 frames and gone after 70, so the wait starts over on each entry.
		ring = Scene.Ring("OR");
		Scene.Enter(peg, ring);
		Scene.Run(30);
		Scene.Exit(peg, ring);
		Scene.Run(60);
		Assert.True(ring.transform.parent);
		Scene.Enter(peg, ring);
		Scene.Run(50);
		Assert.True(ring.transform.parent);
		Scene.Run(20);
		Assert.False(ring.transform.parent);

		// 30: a ring passing through is remembered, and so is the gold one after it leaves.
		Scene.Level_A("Level_30", out peg);
		// The gold ring enters and leaves before a plain ring is seated, yet both flags are still
		// set: leaving clears neither.
		ring = Scene.Ring("OR");
		Scene.Enter(peg, ring);
		Scene.Exit(peg, ring);
		Scene.Seat(peg, "D", 1);
		Assert.True(Torus_Detect.pass_torus && Torus_Detect.Torus_Or_detected);

		// 35: rings stay light, and the gold ring on a coloured peg is spoiled and removed.
		Scene.Level_A("Level_35", out peg, "red");
		// Torus_Or_touched starts true on a red peg in Level_35, and the gold ring entering clears
		// it; 70 frames later the gold ring is gone.
		Assert.True(Torus_Detect.Torus_Or_touched);
		ring = Scene.Ring("red");
		Scene.Enter(peg, ring);
		// Level_35 keeps seated rings at 0.05, where Level_01 raises them to 0.5.
		Assert.Equal(0.05f, ring.transform.parent.GetComponent<Rigidbody>().mass);
		ring = Scene.Ring("OR");
		Scene.Enter(peg, ring);
		Assert.False(Torus_Detect.Torus_Or_touched);
		Scene.Run(70);
		Assert.False(ring.transform.parent);
	}

	[Fact]
	public void The_clock_counts_down_from_Time_Over ()
	{
		Scene.Level_A("Level_01", out Torus_Detect peg);
		Menu clock = Scene.Add<Menu>();
		// The clock's first frame passes no time, as in the level's frozen first frame; a 0 left
		// by a level whose time ran out holds it for that frame only.
		Scene.Run(1, 0f);
		// Fifteen 1 s frames from 60 leave 45 s, shown as 0:45 and as a fill of 45/60 = 0.75.
		Scene.Run(15, 1f);
		Assert.Equal("0:45", clock.Timer.text);
		Assert.Equal(0.75f, clock.filling_img.fillAmount);
	}

	[Fact]
	public void The_clock_stops_on_a_win_and_when_time_is_up ()
	{
		// After fifteen one-second frames in all, the clock reads 0:54. It stopped soon after the
		// seat rather than running on through the remaining frames.
		Scene.Level_A("Level_06", out Torus_Detect peg);
		Menu clock = Scene.Add<Menu>();
		Scene.Run(1, 0f);
		Scene.Run(5, 1f);
		Scene.Seat(peg, "D", 1);
		Scene.Run(10, 1f);
		Assert.True(Win_Condition.win);
		Assert.Equal("0:54", clock.Timer.text);

		Scene.Level_A("Level_06", out peg);
		clock = Scene.Add<Menu>();
		// Seventy seconds run past the level's time: the clock holds at 0:00, declancher drops to
		// 0 and the fill empties.
		Scene.Run(70, 1f);
		Assert.Equal("0:00", clock.Timer.text);
		Assert.Equal(0, Menu.declancher);
		Assert.Equal(0f, clock.filling_img.fillAmount);
	}

	[Fact]
	public void Pause_and_mute ()
	{
		// Pause toggles: the first call freezes time and shows the play sprite, and the second
		// restores time and the pause sprite.
		Scene.Level_A("Level_01", out Torus_Detect peg);
		Buttons_Events buttons = Scene.Add<Buttons_Events>();
		Bubble_Sound bubble = Scene.Add<Bubble_Sound>();
		bubble.aud.gameObject.AddComponent<AudioSource>();
		bubble.gameObject.AddComponent<Rigidbody>().velocity = new Vector3(0f, 1f, 0f);
		Scene.Run(1);
		buttons.Pause();
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(buttons.play, buttons.Play_Pause.sprite);
		buttons.Pause();
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(buttons.pause, buttons.Play_Pause.sprite);
		// muet toggles too, with isMuet 0 for muted and 1 for sound. The bubble's volume follows a
		// frame later: 0 when muted, 0.5 otherwise.
		buttons.muet();
		Scene.Run(1);
		Assert.Equal(0, Buttons_Events.isMuet);
		Assert.Equal(buttons.sound_muet, buttons.sound_img.sprite);
		Assert.Equal(0f, bubble.aud.GetComponent<AudioSource>().volume);
		buttons.muet();
		Scene.Run(1);
		Assert.Equal(1, Buttons_Events.isMuet);
		Assert.Equal(buttons.sound, buttons.sound_img.sprite);
		Assert.Equal(0.5f, bubble.aud.GetComponent<AudioSource>().volume);
	}

	[Fact]
	public void Blasts_push_the_bodies_within_reach ()
	{
		Scene.Open_A("Level_01");
		Buttons_Events buttons = Scene.Add<Buttons_Events>();
		// The two left blast points sit at x -5, y -3 and 3. The near body at (-5, -4) is within
		// reach of both, and the far one at (20, 0) of neither.
		buttons.Explo_Bottom_Left.localPosition = new Vector3(-5f, -3f, 0f);
		buttons.Explo_Up_Left.localPosition = new Vector3(-5f, 3f, 0f);
		Rigidbody near = Scene.Body(-5f, -4f), far = Scene.Body(20f, 0f);
		buttons.Explo_Left();
		// 10 x (1 - 1/10) from the bottom point and 10 x (1 - 7/10) from the top one, both upward.
		Assert.Equal(12f, near.velocity.y, 4);
		Assert.Equal(0f, near.velocity.x, 4);
		Assert.Equal(0f, far.velocity.magnitude);

		// Level_23 blasts at random frames, on its own.
		Scene.Open_A("Level_23");
		buttons = Scene.Add<Buttons_Events>();
		// Level_23 needs no button call: the body at (0, -1) is pushed up within at most 1000
		// frames.
		near = Scene.Body(0f, -1f);
		for (int i = 0; i < 1000 && near.velocity.magnitude == 0f; i++) Scene.Run(1);
		Assert.True(near.velocity.y > 0f);
	}

	[Fact]
	public void Menus_load_their_scenes_or_quit ()
	{
		// Start_Menu and Level_choix load their scenes by name. Level_Button loads the scene one
		// below its LN, so LN 8 opens Level_07.
		Scene.Open_A("Level_05");
		Scene.Add<Buttons_Events>().Start_Menu();
		Scene.Run(1);
		Assert.Equal("Start Menu", Application.loadedLevelName);
		Scene.Add<Load_Level>().Level_Choix();
		Scene.Run(1);
		Assert.Equal("Level_choix", Application.loadedLevelName);
		Level_Button button = Scene.Add<Level_Button>();
		button.LN = 8;
		button.Load_Level();
		Scene.Run(1);
		Assert.Equal("Level_07", Application.loadedLevelName);
		Scene.Add<Buttons_Events>().Level_choix();
		Scene.Run(1);
		Assert.Equal("Level_choix", Application.loadedLevelName);
		Load_Level menu = Scene.Add<Load_Level>();
		Assert.True(Scene.Quits(menu.Exit));
	}

	[Fact]
	public void Progress_is_saved_on_a_win_and_shown_on_the_level_buttons ()
	{
		// Level_03's keys end in 4, the same number a Level_Button with LN 4 reads back below.
		// They are zeroed first so that values left by earlier runs cannot pass the test.
		foreach (string key in new[] { "Torus4", "Torus_or4", "time4" }) PlayerPrefs.SetInt(key, 0);
		Scene.Level_A("Level_03", out Torus_Detect peg);
		Scene.Add<Menu>();
		Scene.Add<Win_Window>();
		Scene.Add<Save_Data>();
		// Seven plain rings and one gold ring over five seconds save nothing. The eighth plain
		// ring wins Level_03 and writes 1 to all three keys.
		Scene.Seat(peg, "D", 7);
		Scene.Seat(peg, "OR", 1);
		Scene.Run(5, 1f);
		Assert.Equal(0, PlayerPrefs.GetInt("Torus4"));
		Scene.Seat(peg, "D", 1);
		Scene.Run(3);
		Assert.Equal(1, PlayerPrefs.GetInt("Torus4"));
		Assert.Equal(1, PlayerPrefs.GetInt("Torus_or4"));
		Assert.Equal(1, PlayerPrefs.GetInt("time4"));

		// With the gold key reset, the button for LN 4 shows the ring and time stars but not the
		// gold one.
		PlayerPrefs.SetInt("Torus_or4", 0);
		Scene.Open_A("Level_choix");
		Level_Button button = Scene.Add<Level_Button>();
		button.LN = 4;
		Scene.Run(1);
		Assert.True(button.Torus_Star.enabled);
		Assert.False(button.Torus_Or_Star.enabled);
		Assert.True(button.time.enabled);
	}

	[Fact]
	public void The_win_window_shows_once_the_level_is_won ()
	{
		Scene.Level_A("Level_06", out Torus_Detect peg);
		// Win_Window keeps Window at scale 0 until the Level_06 win, then scales it to 1 and sets
		// winning.
		Win_Window window = Scene.Add<Win_Window>();
		Scene.Run(2);
		Assert.Equal(0f, window.Window.localScale.x);
		Assert.False(Win_Window.winning);
		Scene.Seat(peg, "D", 1);
		Scene.Run(3);
		Assert.Equal(1f, window.Window.localScale.x);
		Assert.True(Win_Window.winning);
	}

	[Fact]
	public void The_blue_counter_on_Level_08 ()
	{
		Scene.Level_A("Level_08", out Torus_Detect peg);
		// Blue_Torus shows the blue count out of Level_08's two: it keeps the disabled sprite at
		// 1/2 and lights it at 2/2.
		Blue_Torus counter = Scene.Add<Blue_Torus>();
		Scene.Seat(peg, "blue", 1);
		Scene.Run(2);
		Assert.Equal("1/2", counter.Blue_Torus_Number_Text.text);
		Assert.Equal(counter.blue_Torus_Disable, counter.blue_Torus_Win.sprite);
		Scene.Seat(peg, "blue", 1);
		Scene.Run(2);
		Assert.Equal("2/2", counter.Blue_Torus_Number_Text.text);
		Assert.Equal(counter.blue_Torus, counter.blue_Torus_Win.sprite);
	}

	[Fact]
	public void Bubble_sound_and_particles_follow_the_speed ()
	{
		Scene.Open_A("Level_01");
		Scene.Add<Buttons_Events>();
		// Bubble_Sound at speed 1 plays at volume 0.5. Bubble_Particul at speed 2 is expected to
		// emit 40 to 60, that is 20 and 30 times its speed, with a size of 0.2.
		Bubble_Sound bubble = Scene.Add<Bubble_Sound>();
		AudioSource audio = bubble.aud.gameObject.AddComponent<AudioSource>();
		bubble.gameObject.AddComponent<Rigidbody>().velocity = new Vector3(0f, 1f, 0f);
		Bubble_Particul particles = Scene.Add<Bubble_Particul>();
		ParticleEmitter emitter = particles.particle_Emitter.gameObject.AddComponent<ParticleEmitter>();
		particles.gameObject.AddComponent<Rigidbody>().velocity = new Vector3(2f, 0f, 0f);
		Scene.Run(1);
		Assert.True(audio.isPlaying);
		Assert.Equal(0.5f, audio.volume);
		Assert.Equal(40f, emitter.minEmission);
		Assert.Equal(60f, emitter.maxEmission);
		Assert.Equal(0.2f, emitter.maxSize);
	}

	[Fact]
	public void The_background_fits_between_the_bars ()
	{
		Scene.Open_A("Level_01");
		Screen.width = 1080;
		Screen.height = 1920;
		Scene.Camera_Main();
		Adjust_Size between = Scene.Add<Adjust_Size>();
		// The sprite is one unit square, so its scale equals its size in world units.
		between.gameObject.AddComponent<SpriteRenderer>().sprite = new Sprite { bounds = new Bounds(new Vector3(), new Vector3(1f, 1f, 0f)) };
		between.Bar_up.rect = new Rect(0f, 0f, 1080f, 100f);
		between.Bar_Bottom.rect = new Rect(0f, 0f, 1080f, 140f);
		Adjust_Size_01 beside = Scene.Add<Adjust_Size_01>();
		beside.gameObject.AddComponent<SpriteRenderer>().sprite = between.GetComponent<SpriteRenderer>().sprite;
		beside.Bar_Left.rect = new Rect(0f, 0f, 120f, 1920f);
		beside.Bar_Bottom.rect = new Rect(0f, 0f, 1080f, 0f);
		Scene.Run(1);
		// h = 10, w = 5.625; 1680 of 1920 px free; the band's centre at 980 px.
		Assert.Equal(new Vector3(5.625f, 8.75f, 1f).ToString(), between.transform.localScale.ToString());
		// The height comes from 1680/1920 x 10 = 8.75, and the shift from (980 - 960)/1920 x 10 =
		// 0.104167 up; z is set to 0.
		Assert.Equal(0.104167f, between.transform.localPosition.y, 5);
		Assert.Equal(0f, between.transform.localPosition.z);
		// 960 of 1080 px free: 5.0 wide, centred at 600 px.
		Assert.Equal(5f, beside.transform.localScale.x, 5);
		// The shift is (600 - 540)/1080 x 5.625 = 0.3125.
		Assert.Equal(0.3125f, beside.transform.localPosition.x, 5);
	}

	[Fact]
	public void Banners_are_requested_and_the_answer_is_logged ()
	{
		// Both banner requests, bottom and top, are logged, and with no ad service the failure
		// handler's message is logged too.
		Scene.Level_A("Level_01", out Torus_Detect peg);
		Scene.Add<Menu>();
		Scene.Add<GoogleMobileAdsDemoScript>();
		string output = Scene.Output(() => Scene.Run(1));
		Assert.Contains("Banner request for ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX at Bottom", output);
		Assert.Contains("Banner request for YOUR_ADMOB_BANNER_UNIT_ID at Top", output);
		Assert.Contains("HandleFailedToReceiveAd event received with message: no ad service in this build", output);
	}
}
