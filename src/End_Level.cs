/*
 * Reveals end-of-level UI by scaling RectTransforms up from zero. When WIN.show_Score_Window is
 * set it fills in stars, time and score; otherwise, when Lost.show_Lost_Window is set, it shows
 * the retry and leave buttons. The static score it writes is read by Get_Best_Score, and its two
 * handlers reload the current scene or load scene 0.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
public class End_Level : MonoBehaviour {

public RectTransform stars;	
public static float ScreenWidth;
  public static float ScreenHeight;
   public static int show;
  public RectTransform Score_Window;
    public RectTransform Next_Button;
    public RectTransform Mask_img;
   public RectTransform  Time_Text;
    public RectTransform Score_Text;
 public  RectTransform Lost_Window;
  public  RectTransform  Again_Button;
   public RectTransform  Leave_Button;
  public static Text TimeText;
  public static Text ScoreText;
  
  public static  int score;
 public Sprite sprite_01;
 public Sprite sprite_02;
public Sprite sprite_03;
	public static  Image stars_img;
	public static int level_loaded;
	public AudioSource Click_Sound;
	// Use this for initialization
	void Start () {
		
		TimeText=Time_Text.GetComponent(typeof(Text)) as Text;

		ScoreText=Score_Text.GetComponent(typeof(Text)) as Text;
		stars_img=stars.GetComponent(typeof(Image)) as Image;
		level_loaded=Application.loadedLevel;
		// The score is static: cleared here, or Get_Best_Score would add the last level's score
		// again while this level's window is still on its way.
		score=0;
		
		
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		if (WIN.show_Score_Window==true)
		
		          {

               // Stars depend only on elapsed seconds: under 40 gives sprite_01, 40 to 79 gives
               // sprite_02, and 80 or more gives sprite_03.
               if (Time_counter.unit_second < 40)
                  stars_img.sprite=sprite_01;
							else if (Time_counter.unit_second>=40 && Time_counter.unit_second<80)
								stars_img.sprite=sprite_02;
							else if (Time_counter.unit_second>=80)
								stars_img.sprite=sprite_03;



		            // These are rewritten on every frame the flag stays true, so the window
		            // remains open and the text stays in step with the counter.
		            stars.localScale=new Vector2(1,1);
		            Mask_img.localScale=new Vector2(1,1);
		            Next_Button.localScale=new Vector2(0.43f,0.3547f);
		            Score_Window.localScale=new Vector2(1.588f,1.3735f);
		            TimeText.text = SecToTime(Time_counter.unit_second);
		
		            // This is integer arithmetic, 10*(120-s)/2: at 50 s it gives 10*70/2 = 350,
		            // and past 120 s the result is negative.
		            score=(10*(120-Time_counter.unit_second)/2);
		            ScoreText.text=score.ToString();
		
		}
		
		
		else  if (Lost.show_Lost_Window==true)
		
		          {
		            
									  Mask_img.localScale=new Vector2(1,1);
		            Again_Button.localScale=new Vector2(0.43f,0.3547f);
		            Leave_Button.localScale=new Vector2(0.43f,0.3547f);
		            Lost_Window.localScale=new Vector2(1.588f,1.3735f);
		            
		}
		
		
		

		
	}
	
	
	 public void this_Level (){
		 
		           Application.LoadLevel(Application.loadedLevel);	 
	 }
	 
	 
	 public void Menu_Level (){
		 
		           Application.LoadLevel(0);
		 
	 }
	
	
	private String SecToTime (int sec)
  {
    // sec/60 is integer division before Floor, so 125 s gives minutes 2, tens 0 and units 5, shown
    // as "2:05".
    float minutes=Mathf.Floor(sec/60);
    float tens=  Mathf.Floor((sec%60)/10);
    int units= (sec % 60)%10;
    return  minutes.ToString()+":"+tens.ToString()+units.ToString();
  }
	
	
	
}
