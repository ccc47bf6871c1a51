/*
 * Each frame, sets this object's GUI texture inset to a fixed rectangle laid out for a 960x640
 * screen, scaled to the current screen size.
 */
using System;

using UnityEngine;

[Serializable]
public class Distant_flag : MonoBehaviour
{
	public static float customWidth = 960;
	public static float customHeight = 640;
	public static Rect scaledRect(float x,float y,float width,float height)
	{
		// Each value is multiplied by the ratio of the real to reference size: on a 1920x1280
		// screen, width 46 becomes 92.
		x=x*Screen.width/customWidth;
		y=y*Screen.height/customHeight;
		width=width*Screen.width/customWidth;
		height=height*Screen.height/customHeight;
		return new Rect(x,y,width,height);
	}

	public virtual void Update ()
	{
		guiTexture.pixelInset= scaledRect(0,44.7f,46,46);
	}

	public virtual void Main ()
	{
	}
}
