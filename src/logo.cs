/*
 * Each frame scales this GUI texture's inset from a 960 by 640 layout to the current screen, using
 * the full layout width and 420 units of height.
 */
using UnityEngine;

[System.Serializable]
public class logo : MonoBehaviour
{
	[System.NonSerialized]
	public static float customWidth = 960;
	[System.NonSerialized]
	public static float customHeight = 640;

	public static Rect scaledRect (float x, float y, float width, float height)
	{
    // Each axis has its own ratio: on a 1920 by 1080 screen, x and width double, while y and
    // height grow by 1.6875.
    x *= Screen.width / customWidth;
    y *= Screen.height / customHeight;
    width *= Screen.width / customWidth;
    height *= Screen.height / customHeight;
    
    return new Rect (x, y, width, height);
    
}


public void Update ()
{

//Aplyying the function in the Gui Texture Pixel Inset
guiTexture.pixelInset = scaledRect (0, 0, customWidth, 420);

}
 	
 	
}
