/*
 * Rescales a rectangle from a 960x640 design layout to the current screen and applies it to this
 * GUITexture's pixel inset every frame.
 */
using UnityEngine;

[System.Serializable]
public class amissin : MonoBehaviour{

[System.NonSerialized]
public static float customWidth = 960;
[System.NonSerialized]
public static float customHeight = 640;

	/// <summary>
	/// Scales x and width by Screen.width/960, and y and height by Screen.height/640. On a
	/// 1920x1280 screen, (311,500,413,97) becomes (622,1000,826,194).
	/// </summary>
	public static Rect scaledRect (float x, float y, float width, float height){
		x = x*Screen.width/customWidth;
		y = y*Screen.height/customHeight;
		width = width*Screen.width/customWidth;
		height = height*Screen.height/customHeight;
		return new Rect(x,y,width,height);
	}
	
	public virtual void Update (){
		guiTexture.pixelInset = scaledRect(311,500,413,97);
	}
	public amissin (){
	}
	public virtual void Main (){
	}
}
