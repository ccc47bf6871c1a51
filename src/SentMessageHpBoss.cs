/*
 * Draws the boss health bar with its height taken from BossBigDugCollision.hpbar, truncated to an
 * integer. Position and size are scaled from a 960 by 640 layout to the current screen.
 */
using UnityEngine;

	[System.Serializable]
public class SentMessageHpBoss : MonoBehaviour {
	public int hpNumBoss = 0;
	public static float customWidth = 960;
	public static float customHeight = 640;
	
	public static Rect scaledRect(float x, float y, float width, float height)
	{
		// Each value is multiplied by the screen-to-layout ratio; on a 1920 by 1280 screen, a
		// width of 25 becomes 50 and x = -0.3 becomes -0.6.
		x *= Screen.width / customWidth;
		y *= Screen.height / customHeight;
		width *= Screen.width / customWidth;
		height *= Screen.height / customHeight;
		return new Rect(x, y, width, height);
	}
	public virtual void Update ()
	{
		
		hpNumBoss = (int)BossBigDugCollision.hpbar;
		guiTexture.pixelInset = scaledRect(-0.3f, -39.2f, 25 ,hpNumBoss); 
	}
	public virtual void Start ()
	{
	}
}
