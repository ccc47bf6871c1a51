/*
 * Turns its GUI texture on when GameController.styleGameon is 3 and off when it is 0 or less;
 * other values leave it as it was.
 */
using UnityEngine;

	[System.Serializable]
public class SentMessageDistant : MonoBehaviour {

	public int styleGameEn = 0;
	public virtual void Awake ()
	{
	styleGameEn = 0;   
	}
	public virtual void Update ()
	{
	styleGameEn = GameController.styleGameon;
	if(styleGameEn==3)	guiTexture.enabled = true;

	if(styleGameEn<=0)guiTexture.enabled = false;
	}  
}
