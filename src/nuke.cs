/*
 * Each frame sets this GUI texture's pixel inset to a 64 by 64 box, offset left and down, scaled
 * from a 960 by 640 layout to the current screen.
 */
using UnityEngine;

[System.Serializable]
public class nuke : MonoBehaviour
{

	[System.NonSerialized]
	public static float customWidth = 960;
	[System.NonSerialized]
	public static float customHeight = 640;

	public static Rect scaledRect (float x, float y, float width, float height)
	{
    x *= Screen.width / customWidth;
    y *= Screen.height / customHeight;
    width *= Screen.width / customWidth;
    height *= Screen.height / customHeight;
    
    return new Rect (x, y, width, height);
    
}


public void Update ()
{

guiTexture.pixelInset = scaledRect (-47.1f, -43.9f, 64, 64);

}
}
