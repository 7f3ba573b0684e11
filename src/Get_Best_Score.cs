/*
 * Keeps a running total across levels in static fields. Start adds the previous level's per-level
 * score to best_score. Update sets the per-level score from End_Level.score while
 * Detect_Torus_01.win is true, and to 0 otherwise.
 */
using UnityEngine;

public class Get_Best_Score : MonoBehaviour {

     public static float final_best_score;
     public static float best_score;
     public static float best_score_per_Level;
     
	// Use this for initialization
	void Start () {
     
      best_score+=best_score_per_Level;
      
	
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		if (Detect_Torus_01.win==true)
    {
        
        best_score_per_Level=End_Level.score;
        // In scene 10 the current score is added straight into the final total; in scene 0 all
        // three fields are cleared.
        if(Application.loadedLevel==10)
        final_best_score=best_score+End_Level.score;
    }
    
    
    
   else if (Detect_Torus_01.win==false)
   {
    
    best_score_per_Level=0;
    
   }
   if(Application.loadedLevel==0)
{
	
   final_best_score=0;
   best_score=0;
   best_score_per_Level=0;
  }
	}

}
