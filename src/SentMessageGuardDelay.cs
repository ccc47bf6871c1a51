/*
 * Draws the guard delay bar, 17 pixels high, on frames where playerCollision.OpenGuard is false.
 */
using UnityEngine;

	[System.Serializable]
public class SentMessageGuardDelay : MonoBehaviour {
	public int GuardNum = 0;
	public virtual void Update ()
	{
	guiTexture.enabled = false;   
		// Width scales timeguard so that 10 maps to 63 pixels; for example, 5 gives 31.5, which is
		// truncated to 31.
		GuardNum = (int)(63*GuardCollision.timeguard/10);
		if(playerCollision.OpenGuard==false){
			guiTexture.enabled = true;
			guiTexture.pixelInset = new Rect(-50, -50, (GuardNum),17);   
		}
	}
	public virtual void Start ()
	{
	}
}
