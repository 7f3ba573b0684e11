/*
 * Counts scene time into static fields each frame and shows the torus count as "inside/required",
 * using Detect_Torus_01 and Level_Loaded. Exit loads scene 0.
 */
using UnityEngine;
using UnityEngine.UI;
public class Score_Time : MonoBehaviour {
     public static float  ElapsedTime;
     public static int ElapsedSeconds;
     public static int score;
     public RectTransform Torus_Number;
     public static Text TorusNumberText;
     
     
     
	// Use this for initialization
	void Start () {
		
		TorusNumberText=Torus_Number.GetComponent(typeof(Text)) as Text;
		ElapsedTime=0;
		
		ElapsedSeconds=0;
		
		score=0;
	}
	
	// Update is called once per frame
	void Update () {
		
		
		ElapsedTime+=Time.deltaTime;
		// The cast truncates toward zero, so 3.9 s becomes 3.
		ElapsedSeconds=(int)ElapsedTime;
		score=ElapsedSeconds;
		
		TorusNumberText.text=Detect_Torus_01.TorusInside.ToString()+"/"+Level_Loaded.Torus_Max_Number;
	}
	
	public void Exit()
	{
		Application.LoadLevel(0);
		
	}
}
