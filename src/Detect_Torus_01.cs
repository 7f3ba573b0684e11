/*
 * Counts objects tagged D inside this trigger and, every frame, decides win or loss from that
 * count and Time_counter.unit_second, using Level_Loaded's limits. Either outcome sets
 * Time_counter.declancher to 0, and the explosion buttons only act while it is 1.
 */
using UnityEngine;

public class Detect_Torus_01 : MonoBehaviour {

     public static int TorusInside;
     static  int NC;
     public static bool win;
     public static bool Lost;
	// Use this for initialization
	void Start () {
		
		TorusInside=0;
		NC=0;
		win=false;
		Lost=false;
	}
	
	// Update is called once per frame
	void Update () {
		
		NC=TorusInside;
		// A win needs the count at or above Torus_Max_Number before Time_Over. For example, 4 of 4
		// at 30 s wins, while at 90 s with Time_Over 90 only the loss branch can fire.
		if (NC>=Level_Loaded.Torus_Max_Number && Time_counter.unit_second<Level_Loaded.Time_Over)
		          {
		          	win=true;
                    Time_counter.declancher=0;
                  }
                  
         if (Time_counter.unit_second>=Level_Loaded.Time_Over)
		          {
                    Lost = true;
                    Time_counter.declancher=0;
                  }
                  
        
	}
	
	void OnTriggerEnter(Collider other) {  
		
		if (other.gameObject.tag == "D")
				{   	
                          
          			          	TorusInside++;              	
              		         
							    other.transform.parent.GetComponent<Rigidbody> ().mass=0.25f;
                             
                  }          
          
      	}
          void OnTriggerExit(Collider other) {  
		
		if (other.gameObject.tag == "D")
				{   	
                          
          			          	TorusInside--;              	
              		         
							    other.transform.parent.GetComponent<Rigidbody> ().mass=0.05f;
                             
                  }          
          
      	}
    
}
