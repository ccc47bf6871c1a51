/*
 * Every frame, sets this GUITexture's pixel inset to a rectangle from the 960x640 design layout,
 * rescaled to the current screen.
 */
using UnityEngine;

[System.Serializable]
public class bosshp : MonoBehaviour{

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
		// The inset is anchored at the origin. It stays 36x211 on a 960x640 screen and halves to
		// 18x105.5 on 480x320.
		guiTexture.pixelInset = scaledRect(0,0,36,211);
	}
	public bosshp (){
	}
	public virtual void Main (){
	}
}
