/*
 * Shows its GUI texture only on frames where controlGun.OpenAmmo is false, and hides it otherwise.
 */
using UnityEngine;

	[System.Serializable]
public class SentMessageAmmoiconDelay : MonoBehaviour {
	public virtual void Update ()
	{
	guiTexture.enabled = false;
		if(controlGun.OpenAmmo==false)guiTexture.enabled = true;
	}
	public virtual void Start ()
	{
	}
}
