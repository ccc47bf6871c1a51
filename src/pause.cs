/*
 * The GUI button sets time to true, and Update then pins Time.timeScale to 0 every frame. While
 * time stays true, a call to run is undone on the next Update.
 */
using UnityEngine;

[System.Serializable]
public class pause : MonoBehaviour {

	private object JoyHitTest;
	public GUITexture test;
	
	public Texture2D Paused;
	public bool time;
	public bool paused;

	public pause () {
	
	}
		public virtual void Update () {
		if(time){
		Time.timeScale = 0;
		}
		if(time != true){
		Time.timeScale = 1;
		}
	
	}
		public virtual void OnGUI () {
		
		if(GUI.Button(new Rect(Screen.width/2+100,Screen.height/2-100 ,100,50), Paused))
	 	{		
	 		print ("stop");
			time = true;
			
		}
	 	}
	 	
	 	public virtual void stop () {
		Time.timeScale = 0;
		}
		public virtual void run () {
		Time.timeScale = 1;
		}

}
