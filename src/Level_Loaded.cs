/*
 * Supplies per-level limits in static fields that the win, loss, torus and counter code read.
 * Start clears them, and Update sets them every frame from the build index of the loaded scene.
 */
using UnityEngine;

public class Level_Loaded : MonoBehaviour {

     public static int Time_Over;
     public static int Torus_Max_Number;
     public static int Torus_Instanciated;

	// Use this for initialization
	void Start () {
		
		// Between Start and the first Update all three values are 0, and scenes outside indices 1
		// to 10 keep them at 0.
		Time_Over=0;
		Torus_Max_Number=0;
		Torus_Instanciated=0;
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// Every level gets Time_Over 90. Torus_Max_Number is the count needed inside the goal
		// trigger, and Torus_Instanciated is what Detect_Object compares its hits with; for
		// example, scene 3 needs 8 with 4.
		if (Application.loadedLevel==1)
		
		          {
		
              Time_Over=90;
			    Torus_Max_Number=4;
			    Torus_Instanciated=2;
		
		}
		
		
		else if (Application.loadedLevel==2)
		
		          {
		
              Time_Over=90;
			    Torus_Max_Number=6;
			    Torus_Instanciated=3;
		
		}
		
		
		
		
		
		else if (Application.loadedLevel==3)
		
		          {
		
              Time_Over=90;
			    Torus_Max_Number=8;
			    Torus_Instanciated=4;
		
		}
		
		
		
		
		else if (Application.loadedLevel==4)
   
          {
              Time_Over=90;
			Torus_Max_Number=10;
			Torus_Instanciated=5;
    }
	
	
	else if (Application.loadedLevel==5)
   
          {
              Time_Over=90;
			Torus_Max_Number=6;
			Torus_Instanciated=3;
    }
    
    
    else if (Application.loadedLevel==6)
   
          {
              Time_Over=90;
			Torus_Max_Number=6;
			Torus_Instanciated=3;
    }
    
    
    else if (Application.loadedLevel==7)
    
          {
              Time_Over=90;
			Torus_Max_Number=6;
			Torus_Instanciated=4;
    }
    
    
    else if (Application.loadedLevel==8)
   
          {
              Time_Over=90;
			Torus_Max_Number=6;
			Torus_Instanciated=4;
    }else if (Application.loadedLevel==9)
    
          {
              Time_Over=90;
			Torus_Max_Number=6;
			Torus_Instanciated=4;
    }
    
    
    else if (Application.loadedLevel==10)
    {
        Time_Over=90;
			Torus_Max_Number=6;
			Torus_Instanciated=4;
    }
}
}
