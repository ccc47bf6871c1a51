/*
 * Draws the boss health bar with its height taken from Boss4Collision.hpbar, truncated to an
 * integer. The bar sits at offset (0, -50), and all values are scaled from a 960 by 640 layout to
 * the current screen.
 */
using UnityEngine;

	[System.Serializable]
public class SentMessageHpBoss3 : MonoBehaviour {
	public int hpNumBoss = 0;
	public static float customWidth = 960;
	public static float customHeight = 640;
	
	public static Rect scaledRect(float x, float y, float width, float height)
	{
		// Each value is multiplied by the screen-to-layout ratio; on a 480 by 320 screen, y = -50
		// becomes -25.
		x *= Screen.width / customWidth;
		y *= Screen.height / customHeight;
		width *= Screen.width / customWidth;
		height *= Screen.height / customHeight;
		return new Rect(x, y, width, height);
	}
	
	public virtual void Update ()
	{
		
		hpNumBoss = (int)Boss4Collision.hpbar;
		guiTexture.pixelInset = scaledRect(0, -50, 25 ,hpNumBoss); 
	}
	public virtual void Start ()
	{
	}
}
