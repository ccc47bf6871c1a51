/*
 * Draws the level-won screen with immediate-mode GUI: a background, a banner, a button that loads
 * "MainLevel", and a Next button that loads the level held in target.numLev. Four labels show the
 * kill combo.
 */
using UnityEngine;

[System.Serializable]
public class end : MonoBehaviour {

	public GUISkin guiSkin;
	public Texture2D Next;
	public Texture2D MainLevel;
	public Texture2D bgWin;
	public Texture2D Win;
	
	public GameController target;
	
	public void OnGUI(){
		
		GUI.skin= guiSkin;
		
		// These positions are offsets from the bottom-right corner, so on a 960x640 screen the
		// background starts at (80, 0).
		GUI.Label(new Rect(Screen.width-880,Screen.height-640,960,640),bgWin);
				
		GUI.Label(new Rect(Screen.width-820,Screen.height-600,512,256),Win);
		
		
		if (GUI.Button (new Rect(Screen.width/2+150,Screen.height/2+150,213,66),MainLevel,GUI.skin.GetStyle("pause")))
			Application.LoadLevel("MainLevel");
		
		// Next prints target.numLev to the log and then loads it, so target has to be set in the
		// inspector.
		if (GUI.Button (new Rect(Screen.width/2-50,Screen.height/2+150,213,66),Next,GUI.skin.GetStyle("pause"))){
			
			print (target.numLev);
			Application.LoadLevel (target.numLev);
		
		}
		
		
		//Info
		
		GUI.Label(new Rect(Screen.width/2+250,Screen.height/2-200,200,30),""+controlGun.combo.ToString());
		GUI.Label(new Rect(Screen.width/2+200,Screen.height/2-120,200,30),""+controlGun.combo.ToString());
		GUI.Label(new Rect(Screen.width/2+200,Screen.height/2-30,200,30),""+controlGun.combo.ToString());
		GUI.Label(new Rect(Screen.width/2+200,Screen.height/2+45,400,30),""+controlGun.combo.ToString());
	
		
	}
}
