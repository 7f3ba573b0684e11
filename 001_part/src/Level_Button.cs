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
