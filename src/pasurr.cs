/*
 * Draws a centred pause panel on each GUI pass: a 512-pixel background, a title image above it,
 * and three 223 by 76 buttons stacked 100 pixels apart in guiSkin's pause style.
 */
using UnityEngine;

[System.Serializable]
public class pasurr : MonoBehaviour

{
	public GUISkin guiSkin;
	public Texture2D restart;
	public Texture2D exit;
	public Texture2D pause;
	public Texture2D resmue;
	public Texture2D pause1;
	
	 public void OnGUI ()
	 {
	 	GUI.skin = guiSkin;
	 	
	 	GUI.Label(new Rect(Screen.width / 2 - 256 , Screen.height / 2 -256, 512, 512), pause); 
	 	GUI.Label(new Rect(Screen.width / 2 - 176 , Screen.height / 2 -330, 352, 90), pause1); 
	 	
	 	
	 	GUI.Button(new Rect((Screen.width/2 - 111), (Screen.height/2 -100), 223, 76),resmue,"pause");
		GUI.Button(new Rect((Screen.width/2 - 111), (Screen.height/2), 223, 76),restart,"pause");
		GUI.Button(new Rect((Screen.width/2 - 111), (Screen.height/2 + 100), 223, 76),exit,"pause");
 	
 	
	 }
}
