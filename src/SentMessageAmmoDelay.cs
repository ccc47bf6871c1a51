/*
 * Draws the ammo delay bar only on frames where controlGun.OpenAmmo is false. The bar's width is
 * controlGun.timeAmmo truncated to whole pixels, for example 37.8 gives 37.
 */
using UnityEngine;

	[System.Serializable]
public class SentMessageAmmoDelay : MonoBehaviour {

	public int AnmmoNum = 0;
	public virtual void Update ()
	{
	guiTexture.enabled = false;   
		AnmmoNum = (int)controlGun.timeAmmo;
		if(controlGun.OpenAmmo==false){
			guiTexture.enabled = true;
			guiTexture.pixelInset = new Rect(-50, -50, AnmmoNum ,17);   
		}
	}
	public virtual void Start ()
	{
	}
}
