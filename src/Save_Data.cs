using UnityEngine;

public class Save_Data : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
      // Runs every frame while winning holds, so the same flags are rewritten each frame; writes
      // only set 1 and never clear a flag.
      if (Win_Window.winning)
      {
      	// Keys are the prefix plus the current scene index, so each level keeps its own flags;
      	// e.g. level 3 writes "Torus3".
      	PlayerPrefs.SetInt("Torus" + Application.loadedLevel, 1);
      	if (Torus_Detect.Torus_Or_detected)
      	{
      		PlayerPrefs.SetInt("Torus_or" + Application.loadedLevel, 1);
      	}
      	// Strictly above zero: a win with exactly 0 seconds shown does not earn the time flag.
      	if (Menu.unit_second > 0)
      	{
      		PlayerPrefs.SetInt("time" + Application.loadedLevel, 1);
      	}
      }
	}
}
