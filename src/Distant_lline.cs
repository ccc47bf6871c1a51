/*
 * Each frame, sets this object's GUI texture inset to a fixed 43x305 rectangle laid out for a
 * 960x640 screen, scaled to the screen.
 */
using System;

using UnityEngine;

[Serializable]
public class Distant_lline : MonoBehaviour
{
	public static float customWidth = 960;
	public static float customHeight = 640;
	public static Rect scaledRect(float x,float y,float width,float height)
	{
		x=x*Screen.width/customWidth;
		y=y*Screen.height/customHeight;
		width=width*Screen.width/customWidth;
		height=height*Screen.height/customHeight;
		return new Rect(x,y,width,height);
	}
	public virtual void Update ()
	{
		// On a 480x320 screen, this rectangle becomes 21.5 wide and 152.5 high.
		guiTexture.pixelInset= scaledRect(0,0,43,305);
	}

	public virtual void Main ()
	{
	}
}
