/*
 * Drives set B's ten-level ring toss by build index. Tests open a scene with Scene.Open_B, build a
 * level with Scene.Build_B, start the rings and clock with Scene.Launch and step frames of a given
 * length. They then check statics such as Detect_Torus_01.win, Time_counter.declancher, the shared
 * Text fields and the saved best score. A win or a time-out sets declancher back to 0, after which
 * rings no longer win and blasts no longer push. Other tests cover score and star bands, scene
 * buttons that wait for their click sound, screen fitting, particle rates and a moving obstacle.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The jobs of set B, the 10-level ring toss.</summary>
public class Set_B_Tests
{
	/// <summary>
	/// Level_Loaded takes the time, ring goal and ring count from the build index: 90 s, 8 and 4
	/// for scene 3, and all zero for the menu at 0.
	/// </summary>
	[Fact]
	public void Level_settings_by_build_index ()
	{
		Scene.Open_B(3);
		Scene.Add<Level_Loaded>();
		Scene.Run(1);
		Assert.Equal((90, 8, 4), (Level_Loaded.Time_Over, Level_Loaded.Torus_Max_Number, Level_Loaded.Torus_Instanciated));
		Scene.Open_B(0);
		Scene.Add<Level_Loaded>();
		Scene.Run(1);
		Assert.Equal((0, 0, 0), (Level_Loaded.Time_Over, Level_Loaded.Torus_Max_Number, Level_Loaded.Torus_Instanciated));
	}

	[Fact]
	public void Rings_are_launched_in_pairs_then_the_clock_starts ()
	{
		// In the first 0.1 s frame the right clone flies up and left at (-4, 4) and the left one
		// up and right at (4, 4); the clock has not started.
		Scene.Open_B(1);
		Scene.Build_B(out Detect_Torus_01 peg);
		Scene.Run(1, 0.1f);
		Rigidbody first = instantiate_Torus.Torus_Clone_Right;
		Assert.Equal(new Vector3(-4f, 4f, 0f).ToString(), first.velocity.ToString());
		Assert.Equal(new Vector3(4f, 4f, 0f).ToString(), instantiate_Torus.Torus_Clone_Left.velocity.ToString());
		Assert.Equal(0, Time_counter.declancher);
		// After 1 s in all, a new right clone replaces the first, two rings are counted and
		// declancher turns 1. A collider tagged Detector entering Detect_Object then raises the
		// count to 3.
		Scene.Run(9, 0.1f);
		Assert.NotSame(first, instantiate_Torus.Torus_Clone_Right);
		Assert.Equal(2, instantiate_Torus.max_Torus_Number);
		Assert.Equal(1, Time_counter.declancher);
		Scene.Enter(Scene.Add<Detect_Object>(), Scene.Add<Collider>("detector", "Detector"));
		Scene.Run(1, 0.1f);
		Assert.Equal(3, instantiate_Torus.max_Torus_Number);
	}

	[Fact]
	public void Rings_on_the_pegs_win_and_stop_the_clock ()
	{
		// Seating sets a ring body's mass to 0.25 and leaving resets it to 0.05. Three new rings
		// plus the first one re-entering make four, which wins Scene_1, sets declancher to 0 and
		// freezes unit_second.
		Scene.Open_B(1);
		Scene.Build_B(out Detect_Torus_01 peg);
		Scene.Launch();
		Scene.Run(5, 1f);
		Collider ring = Scene.Ring();
		Scene.Enter(peg, ring);
		Assert.Equal(0.25f, ring.transform.parent.GetComponent<Rigidbody>().mass);
		Scene.Exit(peg, ring);
		Assert.Equal(0.05f, ring.transform.parent.GetComponent<Rigidbody>().mass);
		for (int i = 0; i < 3; i++) Scene.Enter(peg, Scene.Ring());
		Scene.Run(2, 1f);
		Assert.False(Detect_Torus_01.win);
		Scene.Enter(peg, ring);
		Scene.Run(2, 1f);
		Assert.True(Detect_Torus_01.win);
		Assert.Equal(0, Time_counter.declancher);
		int stopped = Time_counter.unit_second;
		Scene.Run(5, 1f);
		Assert.Equal(stopped, Time_counter.unit_second);
	}

	[Fact]
	public void Time_up_is_lost_and_stops_the_clock ()
	{
		// Scene_1's clock has 90 s: after 89 one-second frames the level is not lost, after 91 it
		// is. The clock stops, and four rings seated afterwards do not win.
		Scene.Open_B(1);
		Scene.Build_B(out Detect_Torus_01 peg);
		Scene.Launch();
		Scene.Run(89, 1f);
		Assert.False(Detect_Torus_01.Lost);
		Scene.Run(2, 1f);
		Assert.True(Detect_Torus_01.Lost);
		Assert.False(Detect_Torus_01.win);
		Assert.Equal(0, Time_counter.declancher);
		for (int i = 0; i < 4; i++) Scene.Enter(peg, Scene.Ring());
		Scene.Run(2, 1f);
		Assert.False(Detect_Torus_01.win);
	}

	[Fact]
	public void The_clock_counts_down_and_pauses ()
	{
		// After 15 one-second frames, 90 - 15 = 75 s shows as 1:15. Pause freezes time and shows
		// the play sprite, so five more frames leave 1:15; a second Pause restores time and the
		// pause sprite.
		Scene.Open_B(1);
		Scene.Build_B(out Detect_Torus_01 peg);
		Scene.Launch();
		Scene.Run(15, 1f);
		Time_counter clock = Scene.Clock;
		Assert.Equal("1:15", Time_counter.Timer_Text.text);
		clock.Pause();
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(clock.play_img, Time_counter.PP_img.sprite);
		Scene.Run(5, 1f);
		Assert.Equal("1:15", Time_counter.Timer_Text.text);
		clock.Pause();
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(clock.pause_img, Time_counter.PP_img.sprite);
	}

	[Fact]
	public void Blasts_push_while_the_clock_runs ()
	{
		Scene.Open_B(1);
		Scene.Build_B(out Detect_Torus_01 peg);
		// The blasts sit at x -10 and 10 with radius 5 and power 10. The far body, 9 above the
		// left blast, is out of reach.
		LeftExplosion left = Scene.Add<LeftExplosion>();
		RightExplosion right = Scene.Add<RightExplosion>();
		left.transform.position = new Vector3(-10f, 0f, 0f);
		right.transform.position = new Vector3(10f, 0f, 0f);
		left.radius = right.radius = 5f;
		left.power = right.power = 10f;
		Rigidbody near_Left = Scene.Body(-10f, 1f), near_Right = Scene.Body(10f, 1f), far = Scene.Body(-10f, 9f);
		Scene.Launch();
		left.Left_Button();
		right.Right_Button();
		// 10 x (1 - 1/5), away from the point 3 below the blast.
		Assert.Equal(8f, near_Left.velocity.y, 4);
		Assert.Equal(8f, near_Right.velocity.y, 4);
		Assert.Equal(0f, far.velocity.magnitude);
		// Once the 90 s have run out, the buttons push nothing more and the velocities stay at 8.
		Scene.Run(91, 1f);
		left.Left_Button();
		right.Right_Button();
		Assert.Equal(8f, near_Left.velocity.y, 4);
		Assert.Equal(8f, near_Right.velocity.y, 4);
	}

	[Fact]
	public void The_score_window_after_a_win ()
	{
		// A win at 20 s shows 0:20, a score of 10 x (120 - 20) / 2 = 500 and one star. It opens
		// the score window at scale 1.588 and keeps the lost window at 0.
		Scene.Open_B(1);
		End_Level end = Scene.Win_B(20);
		Assert.True(WIN.show_Score_Window);
		Assert.Equal("0:20", End_Level.TimeText.text);
		Assert.Equal("500", End_Level.ScoreText.text);
		Assert.Equal(end.sprite_01, End_Level.stars_img.sprite);
		Assert.Equal(1.588f, end.Score_Window.localScale.x);
		Assert.Equal(0f, end.Lost_Window.localScale.x);
		// this_Level reloads Scene_1. Menu_Level, called on a disabled End_Level, loads build
		// index 0.
		end.this_Level();
		Scene.Run(1);
		Assert.True(Scene.Reloaded(end, "Scene_1"));
		End_Level menu = Scene.Add<End_Level>();
		menu.enabled = false;
		menu.Menu_Level();
		Scene.Run(1);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void Star_bands_and_the_lost_window ()
	{
		// Star bands: under 40 s gives one star, 40 to 79 two, and 80 or more three. The score
		// follows 10 x (120 - seconds) / 2, for example 400 at 40 s.
		foreach ((int seconds, int stars) in new[] { (39, 1), (40, 2), (79, 2), (80, 3) })
		{
			Scene.Open_B(1);
			End_Level end = Scene.Win_B(seconds);
			Assert.Equal(new[] { end.sprite_01, end.sprite_02, end.sprite_03 }[stars - 1], End_Level.stars_img.sprite);
			Assert.Equal((10 * (120 - seconds) / 2).ToString(), End_Level.ScoreText.text);
		}
		Scene.Open_B(1);
		// After 100 s without rings, Lost shows its window at 1.588 and hides the score window.
		End_Level lost = Scene.Build_B(out Detect_Torus_01 peg);
		Scene.Launch();
		Scene.Run(100, 1f);
		Assert.True(Lost.show_Lost_Window);
		Assert.Equal(1.588f, lost.Lost_Window.localScale.x);
		Assert.Equal(0f, lost.Score_Window.localScale.x);
	}

	/// <summary>Wins levels 9 and 10 of one run, from the menu, and shows the best score.</summary>
	static BestScoreDisplay Best_After_Two_Levels (int saved_Best)
	{
		// The saved best is set before the menu starts. Get_Best_Score is added in the menu and in
		// each level, so the run's scores add up: 500 for 20 s on level 9 plus 400 for 40 s on
		// level 10 makes 900.
		PlayerPrefs.SetInt("Final_Best_Score", saved_Best);
		Scene.Open_B(0);
		Scene.Add<Get_Best_Score>();
		Scene.Run(1);
		Application.LoadLevel(9);
		Scene.Run(1);
		Scene.Add<Get_Best_Score>();
		Scene.Win_B(20);
		Application.LoadLevel(10);
		Scene.Run(1);
		Scene.Add<Get_Best_Score>();
		BestScoreDisplay best = Scene.Add<BestScoreDisplay>();
		// BestScoreDisplay's two text fields get Text components before the last win writes to
		// them.
		best.Txt.gameObject.AddComponent<Text>();
		best.CurrentScoreLabel.gameObject.AddComponent<Text>();
		Scene.Win_B(40);
		return best;
	}

	[Fact]
	public void Scores_add_up_over_levels_and_the_best_is_kept ()
	{
		// With 0 saved, 900 becomes the best, is shown in both labels and is saved. Exit quits,
		// and Load_Level returns to index 0.
		BestScoreDisplay best = Best_After_Two_Levels(0);
		Assert.Equal(900f, Get_Best_Score.final_best_score);
		Assert.Equal("900", BestScoreDisplay.CurrentScoreText.text);
		Assert.Equal("900", BestScoreDisplay.text.text);
		Assert.Equal(900, PlayerPrefs.GetInt("Final_Best_Score"));
		Assert.True(Scene.Quits(best.Exit));
		best.Load_Level();
		Scene.Run(1);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void A_better_saved_score_is_kept_a_lower_one_replaced ()
	{
		// A saved 1000 beats the run's 900 and is kept, while a saved 800 is replaced by 900.
		Best_After_Two_Levels(1000);
		Assert.Equal("1000", BestScoreDisplay.text.text);
		Assert.Equal(1000, PlayerPrefs.GetInt("Final_Best_Score"));
		Best_After_Two_Levels(800);
		Assert.Equal("900", BestScoreDisplay.text.text);
		Assert.Equal(900, PlayerPrefs.GetInt("Final_Best_Score"));
	}

	[Fact]
	public void Buttons_change_the_scene_after_the_click ()
	{
		// Load_this_Level plays the 0.5 s click first: after 0.4 s the scene is still there, and
		// by 0.6 s Scene_3 has been reloaded.
		Scene.Open_B(3);
		Menu menu = Scene.Add<Menu>();
		menu.Click_Sound.clip = new AudioClip { length = 0.5f };
		Scene.Run(1);
		menu.Load_this_Level();
		Assert.True(menu.Click_Sound.isPlaying);
		Scene.Run(4, 0.1f);
		Assert.True(menu);
		Scene.Run(2, 0.1f);
		Assert.True(Scene.Reloaded(menu, "Scene_3"));
		// Load_Next_Level goes from 3 to 4 and Load_menu_Level to 0, each after its click; the
		// forty frames leave time for the click to finish.
		foreach ((string button, int level) in new[] { ("Load_Next_Level", 4), ("Load_menu_Level", 0) })
		{
			Scene.Open_B(3);
			Button_Sound sound = Scene.Add<Button_Sound>();
			sound.Click_Sound.clip = new AudioClip { length = 0.5f };
			typeof(Button_Sound).GetMethod(button).Invoke(sound, null);
			Scene.Run(40);
			Assert.Equal(level, Application.loadedLevel);
		}
		menu = Scene.Add<Menu>();
		menu.Click_Sound.clip = new AudioClip { length = 0.5f };
		Assert.True(Scene.Quits(menu.Load_Exit));
	}

	[Fact]
	public void The_exit_dialog ()
	{
		// Exit opens the window at scale 1.587996 and freezes time, and No closes it and restores
		// time. Yes after Exit loads index 0 once the click has played.
		Scene.Open_B(2);
		ExitDialog dialog = Scene.Add<ExitDialog>();
		dialog.Click_Sound.clip = new AudioClip { length = 0.5f };
		Scene.Run(1);
		Assert.Equal(0f, dialog.Exit_Window.localScale.x);
		dialog.Exit();
		Assert.Equal(1.587996f, dialog.Exit_Window.localScale.x);
		Assert.Equal(0f, Time.timeScale);
		dialog.No();
		Assert.Equal(0f, dialog.Exit_Window.localScale.x);
		Assert.Equal(1f, Time.timeScale);
		dialog.Exit();
		dialog.Yes();
		Scene.Run(40);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void The_start_window_holds_time_until_its_button ()
	{
		// The start window freezes time on its first frame. But restores time and scales the
		// window, mask and button to 0.
		Scene.Open_B(2);
		Level_But start = Scene.Add<Level_But>();
		start.Click_Sound.clip = new AudioClip { length = 0.5f };
		Scene.Run(1);
		Assert.Equal(0f, Time.timeScale);
		start.But();
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal((0f, 0f), (start.But_Window.localScale.x, start.But_Window.localScale.y));
		Assert.Equal((0f, 0f), (start.Mask_img.localScale.x, start.But_Button.localScale.y));
	}

	[Fact]
	public void Zone_levels_load_the_next_scene ()
	{
		// Detect_Torus_03 loads the next scene on the sixth plain ring, since the blue one is not
		// counted. Detect_Torus_04 on scene 4 stays after seven entries and one exit, and moves to
		// scene 5 on the next entry.
		Scene.Open_B(3);
		Detect_Torus_03 zone = Scene.Add<Detect_Torus_03>();
		Scene.Run(1);
		for (int i = 0; i < 5; i++) Scene.Enter(zone, Scene.Ring());
		Scene.Enter(zone, Scene.Ring("blue"));
		Scene.Run(1);
		Assert.Equal(3, Application.loadedLevel);
		Scene.Enter(zone, Scene.Ring());
		Scene.Run(1);
		Assert.Equal(4, Application.loadedLevel);
		Detect_Torus_04 other = Scene.Add<Detect_Torus_04>();
		Scene.Run(1);
		for (int i = 0; i < 7; i++) Scene.Enter(other, Scene.Ring());
		Scene.Exit(other, Scene.Ring());
		Scene.Run(1);
		Assert.Equal(4, Application.loadedLevel);
		Scene.Enter(other, Scene.Ring());
		Scene.Run(1);
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void The_screen_fit ()
	{
		Scene.Open_B(1);
		// At 1196 x 748 the background is scaled by 2 in x and y, and its x and y position is
		// doubled while z stays 3.
		Screen.width = 1196;
		Screen.height = 748;
		Scale_Screen scale = Scene.Add<Scale_Screen>();
		scale.backround.localPosition = new Vector3(1f, 2f, 3f);
		Scene.Run(1);
		Assert.Equal(new Vector3(2f, 2f, 1f).ToString(), scale.backround.localScale.ToString());
		Assert.Equal(new Vector3(2f, 4f, 3f).ToString(), scale.backround.localPosition.ToString());
		Screen.width = 1600;
		Screen.height = 900;
		Screen_Dimension fit = Scene.Add<Screen_Dimension>();
		fit.gauche.localPosition = new Vector3(-3f, 0f, 0f);
		UI_Screen_Size ui = Scene.Add<UI_Screen_Size>();
		Scene.Run(1);
		// (1600 / 900) / 1.6 = 1.111 wider, as high.
		Assert.Equal(1.1111f, fit.backround.localScale.x, 4);
		Assert.Equal(1f, fit.backround.localScale.y, 4);
		// The left side's x scales by the same 1.111, so -3 becomes -3.3333, and its z scale is
		// set to 5. The UI image is scaled to the screen's pixel size.
		Assert.Equal(-3.3333f, fit.gauche.localPosition.x, 4);
		Assert.Equal(5f, fit.gauche.localScale.z);
		Assert.Equal(new Vector3(1600f, 900f, 1f).ToString(), ui.img.localScale.ToString());
	}

	[Fact]
	public void Speed_particles ()
	{
		Scene.Open_B(1);
		// Particle_Test at speed 2 and bubble_Vilocity at speed 3 both emit 10 to 20 times their
		// speed; they differ only in the energy and size they set.
		Particle_Test test = Scene.Add<Particle_Test>();
		bubble_Vilocity bubble = Scene.Add<bubble_Vilocity>();
		ParticleEmitter first = test.particle_Emitter.gameObject.AddComponent<ParticleEmitter>();
		ParticleEmitter second = bubble.particle_Emitter.gameObject.AddComponent<ParticleEmitter>();
		test.gameObject.AddComponent<Rigidbody>().velocity = new Vector3(0f, 2f, 0f);
		bubble.gameObject.AddComponent<Rigidbody>().velocity = new Vector3(3f, 0f, 0f);
		Scene.Run(1);
		Assert.Equal((20f, 40f, 0.5f), (first.minEmission, first.maxEmission, first.maxEnergy));
		Assert.Equal((30f, 60f, 0.2f), (second.minEmission, second.maxEmission, second.maxSize));
	}

	[Fact]
	public void The_obstacle_goes_back_and_forth ()
	{
		// After five frames the obstacle is half way from the origin to pos_02, at x 0.5, and the
		// second obstacle is at its own midpoint (0, -0.5). Six more frames turn it back toward
		// pos_01 short of x 1, and twelve more send it toward pos_02 again.
		Scene.Open_B(5);
		Move_Obstacle obstacle = Scene.Add<Move_Obstacle>();
		obstacle.pos_02.position = new Vector3(1f, 0f, 0f);
		// A second obstacle keeps to its own points.
		Move_Obstacle other = Scene.Add<Move_Obstacle>();
		other.pos_02.position = new Vector3(0f, -1f, 0f);
		Scene.Run(5);
		Assert.Equal(new Vector3(0.5f, 0f, 0f).ToString(), obstacle.transform.position.ToString());
		Assert.Equal(new Vector3(0f, -0.5f, 0f).ToString(), other.transform.position.ToString());
		Scene.Run(6);
		Assert.Equal(obstacle.pos_01.position.ToString(), obstacle.destination.ToString());
		Assert.True(obstacle.transform.position.x < 1f);
		Scene.Run(12);
		Assert.Equal(obstacle.pos_02.position.ToString(), obstacle.destination.ToString());
	}

	[Fact]
	public void Level_info_counts_the_seconds_and_the_rings ()
	{
		// Five 0.5 s frames make 2.5 s, counted as 2 whole seconds, and the ring counter shows 1
		// of Scene_1's 4. Exit returns to index 0.
		Scene.Open_B(1);
		Scene.Add<Level_Loaded>();
		Detect_Torus_01 peg = Scene.Add<Detect_Torus_01>("peg");
		Score_Time info = Scene.Add<Score_Time>();
		info.Torus_Number.gameObject.AddComponent<Text>();
		Scene.Run(1);
		Scene.Enter(peg, Scene.Ring());
		Scene.Run(5, 0.5f);
		Assert.Equal(2, Score_Time.ElapsedSeconds);
		Assert.Equal("1/4", Score_Time.TorusNumberText.text);
		info.Exit();
		Scene.Run(1);
		Assert.Equal(0, Application.loadedLevel);
	}
}
