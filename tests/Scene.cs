using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The host's part for the tests: opens a scene, builds its objects from the game's scripts, sends
/// the engine's messages and runs frames.
/// </summary>
static class Scene
{
	public static readonly string[] Set_A = new[] { "Start Menu", "Level_choix" }.Concat(Enumerable.Range(1, 40).Select(n => "Level_" + n.ToString("00"))).ToArray();
	public static readonly string[] Set_B = Enumerable.Range(0, 11).Select(n => "Scene_" + n).ToArray();

	public static void Open_A (string level) { Open(Set_A, level); }
	public static void Open_B (int index) { Open(Set_B, Set_B[index]); }

	static void Open (string[] build_List, string scene)
	{
		Screen.width = 800;
		Screen.height = 500;
		Engine.Build_List = build_List;
		Engine.Open(scene);
	}

	/// <summary>
	/// A new object holding T, its empty references to engine parts filled with new objects, as
	/// the scene would hold them.
	/// </summary>
	public static T Add<T> (string name = null, string tag = "Untagged", Transform parent = null) where T : Component, new()
	{
		var holder = new GameObject(name ?? typeof(T).Name) { tag = tag };
		holder.transform.SetParent(parent);
		T c = holder.AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => f.GetValue(c) == null))
			if (typeof(Component).IsAssignableFrom(f.FieldType))
				f.SetValue(c, typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(f.FieldType).Invoke(new GameObject(f.Name), null));
			else if (f.FieldType == typeof(Sprite))
				f.SetValue(c, new Sprite { name = f.Name });
		return c;
	}

	public static Camera Camera_Main ()
	{
		Camera camera = Add<Camera>("camera", "MainCamera");
		camera.transform.position = new Vector3(0f, 0f, -10f);
		return camera;
	}

	/// <summary>A ring: a body whose child is a trigger collider with the given tag.</summary>
	public static Collider Ring (string tag = "D") { return Add<Collider>("ring " + tag, tag, Add<Rigidbody>("ring").transform); }

	/// <summary>A body with its collider on the same object, as the blasts find them.</summary>
	public static Rigidbody Body (float x, float y)
	{
		Rigidbody body = Add<Rigidbody>("body");
		body.gameObject.AddComponent<Collider>();
		body.transform.position = new Vector3(x, y, 0f);
		return body;
	}

	public static void Enter (Component target, Component other) { target.gameObject.SendMessage("OnTriggerEnter", other.GetComponent<Collider>()); }
	public static void Exit (Component target, Component other) { target.gameObject.SendMessage("OnTriggerExit", other.GetComponent<Collider>()); }

	public static void Seat (Torus_Detect peg, string tag, int count) { for (int i = 0; i < count; i++) Enter(peg, Ring(tag)); }

	/// <summary>Drags the object to the pointer at that screen point.</summary>
	public static void Drag (Component target, float x, float y)
	{
		Input.mousePosition = new Vector3(x, y, 0f);
		target.gameObject.SendMessage("OnMouseDrag");
	}

	public static void Run (int frames, float seconds = 1f / 60f) { for (int i = 0; i < frames; i++) Engine.Frame(seconds); }

	/// <summary>The scene was loaded again: the object is gone and the same level stands.</summary>
	public static bool Reloaded (Component any, string level) { return !any && Application.loadedLevelName == level; }

	public static bool Quits (Action act)
	{
		bool quit = false;
		Action seen = () => quit = true;
		Application.quitting += seen;
		act();
		Run(60);
		Application.quitting -= seen;
		return quit;
	}

	public static string Output (Action act)
	{
		TextWriter before = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try { act(); } finally { Console.SetOut(before); }
		return output.ToString();
	}

	/// <summary>A set A level with its goal logic, a peg and a camera, started and begun.</summary>
	public static Win_Condition Level_A (string level, out Torus_Detect peg, string peg_Tag = "Untagged")
	{
		Open_A(level);
		Camera_Main();
		Win_Condition goal = Add<Win_Condition>();
		peg = Add<Torus_Detect>("peg", peg_Tag);
		Run(1);
		goal.Begin_Level();
		return goal;
	}

	/// <summary>
	/// Set B's level objects in the loaded scene, in the order that lets a win or a loss stop the
	/// clock (the launcher restarts it each frame, the peg stops it, the clock reads it).
	/// </summary>
	public static Time_counter Clock;

	public static End_Level Build_B (out Detect_Torus_01 peg)
	{
		Camera_Main();
		Add<Level_Loaded>();
		Add<instantiate_Torus>();
		peg = Add<Detect_Torus_01>("peg");
		Clock = Add<Time_counter>();
		Clock.gameObject.AddComponent<Text>();
		Clock.pause_play.gameObject.AddComponent<Image>();
		Add<WIN>();
		Add<Lost>();
		End_Level end = Add<End_Level>();
		end.Time_Text.gameObject.AddComponent<Text>();
		end.Score_Text.gameObject.AddComponent<Text>();
		end.stars.gameObject.AddComponent<Image>();
		end.Score_Window.localScale = end.Lost_Window.localScale = new Vector3();
		return end;
	}

	/// <summary>Runs until the level's rings are launched and its clock starts.</summary>
	public static void Launch ()
	{
		Run(1, 0.1f);
		for (int i = 0; i < 100 && Time_counter.declancher == 0; i++) Run(1, 0.1f);
	}

	/// <summary>Launches the rings, runs the clock that many seconds, seats the level's rings and
	/// runs until the score window shows.</summary>
	public static End_Level Win_B (int seconds)
	{
		End_Level end = Build_B(out Detect_Torus_01 peg);
		Launch();
		Run(seconds, 1f);
		for (int i = 0; i < Level_Loaded.Torus_Max_Number; i++) Enter(peg, Ring());
		Run(10, 1f);
		return end;
	}
}
