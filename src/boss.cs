using UnityEngine;

[System.Serializable]
public class boss : MonoBehaviour
{

	[System.NonSerialized]
	static public float customWidth  = 960;
	[System.NonSerialized]
	static public float customHeight = 640;
	
	/// <summary>
	/// Maps a rect from the 960x640 design space to the current screen, scaling x and width by the
	/// width ratio and y and height by the height ratio.
	/// </summary>
	static public Rect scaledRect (float x, float y, float width, float height)
	{
		x = x * Screen.width / customWidth;
		y = y * Screen.height / customHeight;
		width = width * Screen.width / customWidth;
		height = height * Screen.height / customHeight;
		return new Rect(x, y, width, height);
    }
	
	public virtual void Update()
	{
	    // Recomputed every frame, so the inset follows resolution changes; on a 1920x1280 screen
	    // it becomes (-100, -100, 128, 144).
	    guiTexture.pixelInset = scaledRect(-50, -50, 64, 72);
    }
	
	public virtual void Main()
	{
	}
}
