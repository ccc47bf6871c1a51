/*
 * Turns its GUI texture on when GameController.styleGameon is 5 and off when it is 0 or less;
 * other values leave it unchanged.
 */
using UnityEngine;

	[System.Serializable]
public class SentMessageOnHome : MonoBehaviour {

	public int styleGameEn = 0;
	public virtual void Awake ()
	{
	styleGameEn = 0;   
	}
	public virtual void Update ()
	{
	styleGameEn = GameController.styleGameon;
	if(styleGameEn==5)	guiTexture.enabled = true;

	if(styleGameEn<=0)guiTexture.enabled = false;
		}
        
	}
