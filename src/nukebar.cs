/*
 * Each frame sizes this GUI texture as a thin bar, 129.5 by 14.9 at the 960 by 640 reference size,
 * scaling both its position and its size to the current screen.
 */
using UnityEngine;

[System.Serializable]
public class nukebar : MonoBehaviour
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

//Aplicying the function in the Gui Texture Pixel Inset
guiTexture.pixelInset = scaledRect (-50, -25.28f, 129.5f, 14.9f);

}
}
