/*
 * Counts entries into this trigger by colliders tagged Detector, in a static counter that Start
 * resets. After each hit it sets instantiate_Torus.Torus_Exist to false, then back to true once
 * the count passes Level_Loaded.Torus_Instanciated.
 */
using UnityEngine;

public class Detect_Object : MonoBehaviour {

	public static int max_Torus_Number;
	// Use this for initialization
	void Start () {
		max_Torus_Number=0;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
	void OnTriggerEnter(Collider other) {  
		
		if (other.gameObject.tag == "Detector")
				{   	
                          max_Torus_Number++;    
                          instantiate_Torus.Torus_Exist=false;
						  if (max_Torus_Number>Level_Loaded.Torus_Instanciated)
                instantiate_Torus.Torus_Exist=true;
                }
          
          
	}
}
