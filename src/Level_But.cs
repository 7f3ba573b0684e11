/*
 * Freezes the level with Time.timeScale 0 in Start until But is pressed. The press sets factor to
 * 0, plays the click, hides the mask, window and button, and resumes time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Level_But : MonoBehaviour {

    public RectTransform But_Window;
    public RectTransform But_Button;
    public RectTransform Mask_img;
    public AudioSource Click_Sound;
    public static float ScreenWidth;
    public static float ScreenHeight;
    public static int factor;
	// Use this for initialization
	void Start () {
		factor=1;
		Time.timeScale=0;
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
	public void But(){
		
		factor=0;
		StartCoroutine(waiting_this (Click_Sound.clip.length));
		
		
	}
	
	
	 public IEnumerator waiting_this (float sound){
			
			Click_Sound.Play();
			// x and y are zeroed in separate assignments, each keeping the other components, so z
			// keeps its value.
			Mask_img.localScale=new Vector3(0,Mask_img.localScale.y,Mask_img.localScale.z);
			Mask_img.localScale=new Vector3(Mask_img.localScale.x,0,Mask_img.localScale.z);
			
			But_Window.localScale=new Vector3(0,But_Window.localScale.y,But_Window.localScale.z);
			But_Window.localScale=new Vector3(But_Window.localScale.x,0,But_Window.localScale.z);
			
			But_Button.localScale=new Vector3(0,But_Button.localScale.y,But_Button.localScale.z);
			But_Button.localScale=new Vector3(But_Button.localScale.x,0,But_Button.localScale.z);
			
				Time.timeScale=1;
			// Time is already running again at this point, and nothing follows the wait, so the
			// coroutine simply ends after the clip length.
			yield return new WaitForSeconds(sound);
			
		}
}
