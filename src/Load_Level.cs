using UnityEngine;

public class Load_Level : MonoBehaviour 
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

    public void Level_Choix()
    {
        // Loads the scene by name, so that name must stay in the build settings.
        Application.LoadLevel("Level_choix");
    }

    public void Exit()
    {
        Application.Quit();
    }

}
