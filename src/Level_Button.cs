using UnityEngine;
using UnityEngine.UI;

public class Level_Button : MonoBehaviour {


    public Text Level_Numer;
    public int LN = 1;//level index
    public static int unlocked = 0;//0 is locked

    public Image Torus_Star;
    public Image Torus_Or_Star;
    public Image time;

	// Use this for initialization
	void Start () {
        // Shows the progress that Save_Data wrote for this level's build index.
        Torus_Star.enabled = PlayerPrefs.GetInt("Torus" + LN) == 1;
        Torus_Or_Star.enabled = PlayerPrefs.GetInt("Torus_or" + LN) == 1;
        time.enabled = PlayerPrefs.GetInt("time" + LN) == 1;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void Load_Level()
    {
        // Loads by build index, so LN must match the scene's position in the build settings.
        Application.LoadLevel(LN);
    }


}
