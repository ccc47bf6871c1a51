/*
 * Every frame, sets this GUITexture's pixel inset to a rectangle from the 960x640 design layout,
 * rescaled to the current screen.
 */
using UnityEngine;

[System.Serializable]
public class ammo : MonoBehaviour{

[System.NonSerialized]
public static float customWidth = 960;
[System.NonSerialized]
public static float customHeight = 640;

	public static Rect scaledRect (float x, float y, float width, float height){
		x = x*Screen.width/customWidth;
		y = y*Screen.height/customHeight;
		width = width*Screen.width/customWidth;
		height = height*Screen.height/customHeight;
		return new Rect(x,y,width,height);
	}
	
	public virtual void Update (){
		// Negative offsets scale as well. On a 480x320 screen, (-50,-60.2,64,64) becomes
		// (-25,-30.1,32,32).
		guiTexture.pixelInset = scaledRect(- 50,-60.2f,64,64);
	}
	public ammo (){
	}
	public virtual void Main (){
	}
}
