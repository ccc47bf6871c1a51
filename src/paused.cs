/*
 * Draws a pause button and a panel of three buttons, and each click plays soundFx's audio first.
 * The pause button only mutes audio through AudioListener.pause. The MainLevel button loads the
 * mainlevel scene, the Restart-texture button quits the application, and Resume unmutes audio and
 * sets timeScale back to 1.
 */
using UnityEngine;

[System.Serializable]
public class paused : MonoBehaviour
{
	
	 public GameObject soundFx;
	 public Texture2D Pause;
	 public Texture2D MainLevel;
	 public Texture2D Restart;
	 public Texture2D Resume;
	 
	 public void OnGUI ()
	 {
				
       // Buttons sit at fixed offsets from the screen centre, and the panel box below is drawn on
       // every pass, paused or not.
       if(GUI.Button(new Rect((Screen.width/2 -400), (Screen.height/2 - 300), 50,50), Pause))
		{
		soundFx.audio.Play();
		AudioListener.pause = true;
		
		}
		
	 	GUI.Box(new Rect(Screen.width / 2 -150 , Screen.height / 2 -200, 300, 300), Pause); 
		
		
		
		
		if(GUI.Button(new Rect((( Screen.width / 2)-50), (Screen.height / 2 - 100), 80,20), MainLevel))
        {
	    soundFx.audio.Play();      
        Application.LoadLevel("mainlevel");
		}
		
		
		if(GUI.Button(new Rect((( Screen.width / 2)-50), (Screen.height / 2 - 150), 80,20), Restart))
        {
        soundFx.audio.Play();      
        Application.Quit(); 
		}
		
		
		if(GUI.Button(new Rect((( Screen.width / 2)-50), (Screen.height / 2 - 50), 80,20), Resume))
        {
        soundFx.audio.Play();
		AudioListener.pause = false;
		Time.timeScale = 1.0f;      
         
		}
		}
	
}
