/*
 * Draws the same won screen as end, laid out for 1024x768 and with larger buttons. The values
 * returned by the two buttons are not read, so clicking them starts no load.
 */
using UnityEngine;

[System.Serializable]
public class end1 : MonoBehaviour {

	public GUISkin guiSkin;
	public Texture2D Next;
	public Texture2D MainLevel;
	public Texture2D bgWin;
	public Texture2D Win;
	
	public void OnGUI(){
		
		GUI.skin= guiSkin;
		
		// On a 1024x768 screen the background starts at the origin.
		GUI.Label(new Rect(Screen.width-1024,Screen.height-768,1024,768),bgWin);
				
		GUI.Label(new Rect(Screen.width-900,Screen.height-700,512,256),Win);
		
		
		GUI.Button (new Rect(Screen.width/2+150,Screen.height/2+180,223,76),MainLevel,GUI.skin.GetStyle("pause"));
		
		GUI.Button (new Rect(Screen.width/2-78,Screen.height/2+180,223,76),Next,GUI.skin.GetStyle("pause"));
		
		
		GUI.Label(new Rect(Screen.width/2+250,Screen.height/2-240,200,30),""+controlGun.combo.ToString());
		GUI.Label(new Rect(Screen.width/2+200,Screen.height/2-140,200,30),""+controlGun.combo.ToString());
		GUI.Label(new Rect(Screen.width/2+200,Screen.height/2-50,200,30),""+controlGun.combo.ToString());
		GUI.Label(new Rect(Screen.width/2+200,Screen.height/2+45,400,30),""+controlGun.combo.ToString());
	
		
	}
}
