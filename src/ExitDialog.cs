/*
 * Opens an exit confirmation by scaling a mask and window up, and pauses the game by setting
 * Time.timeScale to 0. No hides both again and resumes; Yes plays the click and then loads scene
 * 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ExitDialog : MonoBehaviour {

public RectTransform Mask;
 public RectTransform Exit_Window;
	
	
	
	public AudioSource Click_Sound;
	// Use this for initialization
	void Start () {
		
		Exit_Window.localScale=new Vector2(0,0);
		
	}
	
	// Update is called once per frame
	void Update () {
   
  
    
	}
	
	public void Exit()
	{
    Click_Sound.Play();
    Mask.localScale=new Vector2(1,1);
		Exit_Window.localScale=new Vector2(1.587996f,1.373482f);
		Time.timeScale=0;
		
	}
	
	
	public void No()
	{
    Click_Sound.Play();
    Mask.localScale=new Vector2(0,0);
		Exit_Window.localScale=new Vector2(0,0);
	
    Time.timeScale=1;
		
	}
	
	public void Yes()
	{
    StartCoroutine(wait_menu (Click_Sound.clip.length));
		
	}
	public  IEnumerator wait_menu (float sound){
                        
			Click_Sound.Play();
			// Time is resumed before the wait because WaitForSeconds uses scaled time and would
			// never finish at scale 0.
			Time.timeScale=1;
			yield return new WaitForSeconds(sound);
    Application.LoadLevel(0);
		}
	
	
}
