/*
 * Shows its GUI texture while the static vpp is false. Awake sets vpp to true, so the icon is
 * hidden until vpp becomes false.
 */
using UnityEngine;

	[System.Serializable]
public class SentMessageGuardiconDelay1 : MonoBehaviour {
	public static bool vpp = false;
	public virtual void Update ()
	{
		if(vpp==false)guiTexture.enabled = true;
		else guiTexture.enabled = false;
	}  
	
	public virtual void Awake ()
	{
		vpp = true;
	}
	
}
