/*
 * Wires UI buttons to coroutines by passing each one Click_Sound's clip length. The scene is
 * chosen by build index: the current index plus one, the current index again, or index 0.
 * Load_Exit quits the application instead. No guard stops a second press from starting another
 * coroutine while one is still waiting.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Same handlers as Menu: each plays the click, waits its length, then changes the scene.
/// </summary>
public class Button_Sound : MonoBehaviour {

    public AudioSource Click_Sound;

          public void Load_Next_Level()
          {  
              // Application.loadedLevel+1 is the next build index, so a press in scene 3 loads
              // scene 4.
              StartCoroutine(waiting(Click_Sound.clip.length,Application.loadedLevel+1));
          }
          public void Load_menu_Level()
          {
              StartCoroutine(waiting_menu(Click_Sound.clip.length,0));
          }
          public void Load_this_Level()
          {
              StartCoroutine(waiting_this(Click_Sound.clip.length,Application.loadedLevel));
          }
          
          public void Load_Exit()
          {
              StartCoroutine(waiting_Exit(Click_Sound.clip.length));
          }


               
         public IEnumerator waiting (float sound , int level ){
			
			Click_Sound.Play();
			
			// WaitForSeconds counts scaled time, so if Time.timeScale is 0 the scene change waits
			// until time is running again.
			yield return new WaitForSeconds(sound);
            Application.LoadLevel(level);
		}
		
		public IEnumerator waiting_this (float sound , int level ){
			
			Click_Sound.Play();
			
			yield return new WaitForSeconds(sound);
            Application.LoadLevel(level);
		}
		
		public IEnumerator waiting_menu (float sound , int level){
                        
			Click_Sound.Play();
			
			yield return new WaitForSeconds(sound);
            Application.LoadLevel(level);
		}
		
		
		public IEnumerator waiting_Exit (float sound){
			
			Click_Sound.Play();
			yield return new WaitForSeconds(sound);
            Application.Quit();
		}

}
