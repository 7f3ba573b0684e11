/*
 * Each frame, on three named levels, shows the blue torus count from Torus_Detect.NC_blue against
 * a per-level target and switches an image to its enabled sprite once the target is reached. Other
 * levels leave the text and image untouched.
 */
using UnityEngine;
using UnityEngine.UI;

public class Blue_Torus : MonoBehaviour {


    int blue_Torus_Number;
    int Blue_Torus_Number_max;
    public Text Blue_Torus_Number_Text;

    public Image blue_Torus_Win;
    public Sprite blue_Torus;
    public Sprite blue_Torus_Disable;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (Application.loadedLevelName == "Level_08")
        {
            // Targets are 2 here, 6 for Level_09 and 1 for Level_10; the three blocks differ only
            // in this value.
            Blue_Torus_Number_max = 2;
            blue_Torus_Number = Torus_Detect.NC_blue;
            Blue_Torus_Number_Text.text = blue_Torus_Number + "/" + Blue_Torus_Number_max;
            // Reaching or passing the target counts, e.g. 2/2 shows the enabled sprite while 1/2
            // shows the disabled one.
            if (blue_Torus_Number >= Blue_Torus_Number_max)
            {
                blue_Torus_Win.sprite = blue_Torus;
            }
            else
            {
                blue_Torus_Win.sprite = blue_Torus_Disable;
            }

        }
        if (Application.loadedLevelName == "Level_09")
        {
            Blue_Torus_Number_max = 6;
            blue_Torus_Number = Torus_Detect.NC_blue;
            Blue_Torus_Number_Text.text = blue_Torus_Number + "/" + Blue_Torus_Number_max;
            if (blue_Torus_Number >= Blue_Torus_Number_max)
            {
                blue_Torus_Win.sprite = blue_Torus;
            }
            else
            {
                blue_Torus_Win.sprite = blue_Torus_Disable;
            }

        }
        if (Application.loadedLevelName == "Level_10")
        {
            Blue_Torus_Number_max = 1;
            blue_Torus_Number = Torus_Detect.NC_blue;
            Blue_Torus_Number_Text.text = blue_Torus_Number + "/" + Blue_Torus_Number_max;
            if (blue_Torus_Number >= Blue_Torus_Number_max)
            {
                blue_Torus_Win.sprite = blue_Torus;
            }
            else
            {
                blue_Torus_Win.sprite = blue_Torus_Disable;
            }

        }
        
	}
}
