/*
 * Animates the loss message. Once Detect_Torus_01.Lost is set, seven letter transforms grow from
 * zero scale and slide from a shared start point to targets placed in a row, computed from the
 * camera's world extent. When LetterT is within 0.1 of its target a timer runs, and after 2
 * seconds it raises show_Lost_Window, which End_Level uses to show the lost window.
 */
using UnityEngine;

public class Lost : MonoBehaviour {

 public static float speed;
 public static float ScreenWidth;
  public static float ScreenHeight;
  public  static  Vector3 pos_Y;
  public  static  Vector3 pos_O;
  public  static  Vector3 pos_U;
  public  static  Vector3 pos_L;
  public  static  Vector3 pos_O2;
  public  static  Vector3 pos_S;
  public  static  Vector3 pos_T;
  public  static  Vector3 scale_Y;
	public  Transform LetterY;
	public  Transform LetterO;
	public  Transform LetterU;
	public  Transform LetterL;
	public  Transform SecondLetterO;
	public  Transform LetterS;
	public  Transform LetterT;
 public static float  Ratio;
 public static bool show_Lost_Window;
	public static float  timing;
	// Use this for initialization
	void Start () {
		
		timing=0;
		show_Lost_Window=false;
		
		// Converting the top-right pixel to world space gives the world x and y of the screen's
		// right and top edges.
		ScreenWidth=Camera.main.ScreenToWorldPoint(new Vector2(Screen.width,Screen.height)).x;
		  ScreenHeight=Camera.main.ScreenToWorldPoint(new Vector2(Screen.width,Screen.height)).y;
		  speed=3;
		  // Each later target sits one letter height, scale_Y.y, to the right of the one before,
		  // except pos_L, which is 1.5 heights after pos_U and leaves a wider gap.
		  pos_Y=new Vector3(((-ScreenWidth)/3)-(3*(ScreenHeight/18))-(ScreenWidth/12),(ScreenHeight/2),-1);
		  scale_Y=new Vector3(ScreenWidth/6,(ScreenHeight)/4.5f,0);
		  LetterY.position=new Vector3(-5,6.6f,-1);
		  LetterY.localScale=new Vector3(0,0f,0f);
		  
		  pos_O=new Vector3(pos_Y.x+scale_Y.y,ScreenHeight/2,-1);
		  LetterO.position=LetterY.position;
		  LetterO.localScale=LetterY.localScale;

		  pos_U=new Vector3(pos_O.x+scale_Y.y,ScreenHeight/2,-1);
		   LetterU.position=LetterY.position;
		          LetterU.localScale=LetterY.localScale;

		   pos_L=new Vector3(pos_U.x+(3*scale_Y.y)/2,ScreenHeight/2,-1);
		   LetterL.position=LetterY.position;
		   LetterL.localScale=LetterY.localScale;

		   pos_O2=new Vector3(pos_L.x+scale_Y.y,ScreenHeight/2,-1);
		    SecondLetterO.position=LetterL.position;
		   SecondLetterO.localScale=LetterY.localScale;
		   
		    pos_S=new Vector3(pos_O2.x+scale_Y.y,ScreenHeight/2,-1);
		    LetterS.position=LetterL.position;
		   LetterS.localScale=LetterY.localScale;
		   
		   
		     pos_T=new Vector3(pos_S.x+scale_Y.y,ScreenHeight/2,-1);
		    LetterT.position=LetterL.position;
		   LetterT.localScale=LetterY.localScale;
		    
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		 ScreenWidth=Camera.main.ScreenToWorldPoint(new Vector2(Screen.width,Screen.height)).x;
		  ScreenHeight=Camera.main.ScreenToWorldPoint(new Vector2(Screen.width,Screen.height)).y;
		if (Detect_Torus_01.Lost==true)
		          {
		          
		  
		
		
		// MoveTowards with speed*deltaTime moves each letter about 3 world units per second and
		// stops at the target without overshooting.
		var step=speed*Time.deltaTime;
		LetterY.position= Vector3.MoveTowards(LetterY.position, pos_Y, step);
		LetterY.localScale=scale_Y;
		
		LetterO.position= Vector3.MoveTowards(LetterO.position, pos_O, step);
		LetterO.localScale=scale_Y;
		
		LetterU.position= Vector3.MoveTowards(LetterU.position, pos_U, step);
		LetterU.localScale=scale_Y;
		
		LetterL.position= Vector3.MoveTowards(LetterL.position,pos_L, step);
		LetterL.localScale=scale_Y;
		
		SecondLetterO.position= Vector3.MoveTowards(SecondLetterO.position, pos_O2, step);
		SecondLetterO.localScale=scale_Y;
		
		LetterS.position= Vector3.MoveTowards(LetterS.position, pos_S, step);
		LetterS.localScale=scale_Y;
		
		LetterT.position= Vector3.MoveTowards(LetterT.position, pos_T, step);
		LetterT.localScale=scale_Y;
		
		          }
		
		
		
		// Only LetterT's distance starts the timer; while it is still 0.1 or more away, the empty
		// branch does nothing.
		if ((LetterT.position -pos_T).magnitude >= 0.1f)
			
		          {
		
			           
		}
		
		else 
		          {
		          	
		 waiting(2);
		          }
	}
	
	
	public void waiting(int t)
	{
		      // timing keeps growing across frames and is never reset here; with t = 2,
		      // show_Lost_Window is set on the first frame after 2 seconds have been counted.
		      timing+=Time.deltaTime;
		      if (timing>t) 
		          {
				      show_Lost_Window=true;
		}
		
		
	}
	
	
	
}
