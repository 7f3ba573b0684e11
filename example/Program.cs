// The host's part, and no more: builds a level of each set from the game's own classes, sends the
// messages that the engine would send, runs frames on the engine stand-in and prints the results.
using System;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	/// <summary>
	/// The new GameObject registers itself with Engine and gets a Transform. A Transform type as T,
	/// such as RectTransform, replaces that one, so the result is the object's transform.
	/// </summary>
	static T Part<T> (string name, string tag = "Untagged") where T : Component, new()
	{
		return new GameObject(name) { tag = tag }.AddComponent<T>();
	}

	/// <summary>
	/// Each frame adds seconds times Time.timeScale to game time, so Frames(720, 1f / 60f) is 12
	/// seconds while timeScale stays 1.
	/// </summary>
	static void Frames (int count, float seconds)
	{
		for (int i = 0; i < count; i++) Engine.Frame(seconds);
	}

	/// <summary>A ring: a body with a trigger collider tagged "D" as its child.</summary>
	static Collider Ring ()
	{
		// The collider returned is what OnTriggerEnter receives; its body is the parent, and
		// SetParent keeps both at the origin.
		Collider ring = Part<Collider>("ring collider", "D");
		ring.transform.SetParent(Part<Rigidbody>("ring").transform);
		return ring;
	}

	static void Camera_Main ()
	{
		Part<Camera>("camera", "MainCamera").transform.position = new Vector3(0f, 0f, -10f);
	}

	static void Main ()
	{
		// ScreenToWorldPoint divides by these; 800 by 500 gives an aspect of 1.6.
		Screen.width = 800;
		Screen.height = 500;

		// Set A, Level_01: scenes by name.
		Engine.Build_List = new[] { "Start Menu", "Level_choix", "Level_01" };
		// Open removes every object and resets time, so the level's parts are built after it;
		// Level_01 is place 2 in the build list.
		Engine.Open("Level_01");
		Camera_Main();
		Win_Condition goal = Part<Win_Condition>("goal");
		goal.But_Text = Part<Text>("objective");
		goal.warning = Part<Text>("warning");
		goal.Torus_Number_Text = Part<Text>("counter");
		goal.Torus_Win = Part<Image>("ring icon");
		goal.Torus_Or_Win = Part<Image>("gold icon");
		goal.Torus = new Sprite { name = "ring lit" };
		goal.Torus_Or = new Sprite { name = "gold lit" };
		goal.Torus_Or_Disable = new Sprite { name = "gold dark" };
		goal.But_Image = Part<RectTransform>("start image");
		goal.Pause_Play = Part<Button>("pause");
		goal.Actualisate = Part<Button>("reload");
		goal.Sound_Muet = Part<Button>("mute");
		Torus_Detect peg = Part<Torus_Detect>("peg");
		Menu clock = Part<Menu>("clock");
		clock.filling_img = Part<Image>("time left");
		clock.Timer = Part<Text>("timer");
		Buttons_Events buttons = Part<Buttons_Events>("buttons");
		buttons.sound_img = Part<Image>("sound");
		Part<Save_Data>("save");
		Part<Win_Window>("win window").Window = Part<RectTransform>("window");

		// Start runs on each new script in its first frame, so every Start has run before
		// Begin_Level is called.
		Frames(1, 1f / 60f);
		goal.Begin_Level();
		Frames(60 * 12, 1f / 60f);
		// SendMessage calls OnTriggerEnter, private or not, on every script of the peg; each call
		// makes a new ring.
		for (int i = 0; i < 6; i++) peg.gameObject.SendMessage("OnTriggerEnter", Ring());
		Frames(3, 1f / 60f);
		Console.WriteLine("Set A, " + Application.loadedLevelName + ": " + goal.But_Text.text.Trim());
		Console.WriteLine("  rings " + goal.Torus_Number_Text.text + ", clock " + clock.Timer.text + ", won " + Win_Condition.win);
		// This is 2 unless a script loaded a level during the frames above, giving keys Torus2,
		// Torus_or2 and time2. GetInt gives 0 for an unset key, and values an earlier run saved
		// are read in from PlayerPrefs.txt.
		int index = Application.loadedLevel;
		Console.WriteLine("  saved: Torus" + index + "=" + PlayerPrefs.GetInt("Torus" + index)
			+ " Torus_or" + index + "=" + PlayerPrefs.GetInt("Torus_or" + index)
			+ " time" + index + "=" + PlayerPrefs.GetInt("time" + index));

		// Set B, build index 1: scenes by index.
		Engine.Build_List = new[] { "Menu", "Level 1" };
		// Open removes set A's objects, but static fields such as Win_Condition.win keep their
		// last values.
		Engine.Open("Level 1");
		Camera_Main();
		Part<Level_Loaded>("settings");
		// Engine.Frame runs scripts in the order their objects were made, so the order of these
		// Part calls sets the order of their Updates.
		instantiate_Torus launcher = Part<instantiate_Torus>("launcher");
		launcher.Torus = Part<Rigidbody>("ring to launch");
		launcher.Out_Position_Left = Part<Transform>("left door");
		launcher.Out_Position_Right = Part<Transform>("right door");
		// The pegs run after the launcher and before the clock, so that a win stops the clock.
		Detect_Torus_01 peg_B = Part<Detect_Torus_01>("peg");
		Time_counter timer = Part<Time_counter>("timer");
		timer.gameObject.AddComponent<Text>();
		timer.pause_play = Part<RectTransform>("pause");
		// Part<RectTransform> makes an object holding only that transform, so an Image or Text on
		// it is added here and below.
		timer.pause_play.gameObject.AddComponent<Image>();
		WIN win = Part<WIN>("you win");
		win.LetterY = Part<Transform>("Y");
		win.LetterO = Part<Transform>("O");
		win.LetterU = Part<Transform>("U");
		win.LetterW = Part<Transform>("W");
		win.LetterI = Part<Transform>("I");
		win.LetterN = Part<Transform>("N");
		Lost lost = Part<Lost>("you lost");
		lost.LetterY = Part<Transform>("Y");
		lost.LetterO = Part<Transform>("O");
		lost.LetterU = Part<Transform>("U");
		lost.LetterL = Part<Transform>("L");
		lost.SecondLetterO = Part<Transform>("O");
		lost.LetterS = Part<Transform>("S");
		lost.LetterT = Part<Transform>("T");
		End_Level end = Part<End_Level>("end");
		end.stars = Part<RectTransform>("stars");
		end.stars.gameObject.AddComponent<Image>();
		end.Time_Text = Part<RectTransform>("time");
		end.Time_Text.gameObject.AddComponent<Text>();
		end.Score_Text = Part<RectTransform>("score");
		end.Score_Text.gameObject.AddComponent<Text>();
		end.Score_Window = Part<RectTransform>("score window");
		end.Next_Button = Part<RectTransform>("next");
		end.Mask_img = Part<RectTransform>("mask");
		end.Lost_Window = Part<RectTransform>("lost window");
		end.Again_Button = Part<RectTransform>("again");
		end.Leave_Button = Part<RectTransform>("leave");
		end.sprite_01 = new Sprite { name = "three stars" };
		end.sprite_02 = new Sprite { name = "two stars" };
		end.sprite_03 = new Sprite { name = "one star" };

		// 2 seconds in steps of 0.1, then 25 in steps of 1: 27 seconds of game time at a timeScale
		// of 1.
		Frames(20, 0.1f);
		Frames(25, 1f);
		for (int i = 0; i < Level_Loaded.Torus_Max_Number; i++) peg_B.gameObject.SendMessage("OnTriggerEnter", Ring());
		// At most 100 frames, 10 seconds at timeScale 1; the prints below run whether or not the
		// window showed.
		for (int i = 0; i < 100 && !WIN.show_Score_Window; i++) Frames(1, 0.1f);
		Console.WriteLine("Set B, build index " + Application.loadedLevel + ": " + Detect_Torus_01.TorusInside + " of " + Level_Loaded.Torus_Max_Number + " rings on the pegs");
		Console.WriteLine("  time " + End_Level.TimeText.text + ", score " + End_Level.ScoreText.text + ", stars " + End_Level.stars_img.sprite.name);
	}
}
