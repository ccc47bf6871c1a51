/*
 * Draws the player health bar with its width taken from playerCollision.hpNum and a height of 21.
 * All values are scaled from a 960 by 640 layout to the current screen.
 */
using UnityEngine;

	[System.Serializable]
public class SentMessageHpbar : MonoBehaviour {
	public int hpNum_a = 0;
	
	public static float customWidth = 960;
	public static float customHeight = 640;
	
	public static Rect scaledRect(float x, float y, float width, float height)
	{
		// On a 480 by 320 screen everything halves, so an hpNum of 100 gives a 50-pixel width.
		x *= Screen.width / customWidth;
		y *= Screen.height / customHeight;
		width *= Screen.width / customWidth;
		height *= Screen.height / customHeight;
		return new Rect(x, y, width, height);
	}
	public virtual void Update ()
	{
		hpNum_a = playerCollision.hpNum;
	guiTexture.pixelInset = scaledRect(-47.57f, -48.3f, hpNum_a ,21); 
	}
	public virtual void Start ()
	{
	}
}
