/*
 * Handlers for Menu buttons. Each starts a coroutine that plays Click_Sound and waits that clip's
 * length in seconds. It then loads a scene by build index or quits, so the click is heard before
 * the scene changes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class Menu : MonoBehaviour {

    public AudioSource Click_Sound;


          public void Load_Next_Level()
          {
              // The target is the current build index plus one, so pressing it in scene 4 loads
              // scene 5.
              StartCoroutine(waiting(Click_Sound.clip.length,Application.loadedLevel+1));
          }
            public void Load_menu_Level()
          {
              // Build index 0 is also the scene that ExitDialog and End_Level return to.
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
			
			yield return new WaitForSeconds(sound);
            Application.LoadLevel(level);
		}


        public IEnumerator waiting_this (float sound , int level){
                        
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
            // Application.Quit has no effect in the editor, so this only ends a built player.
            Application.Quit();
		}
    

}
