/*
 * Turns its GUI text on when GameController.styleGameon is 1 and off when it is 0 or less; other
 * values leave it unchanged.
 */
using UnityEngine;

	[System.Serializable]
public class SentMessageOnDiamonMsNum : MonoBehaviour {

	private int styleGameEn = 0;
	public virtual void Awake ()
	{
	styleGameEn = 0;  
	}
	public virtual void Update ()
	{
	
	styleGameEn = GameController.styleGameon;
	if(styleGameEn==1)	guiText.enabled = true;

	if(styleGameEn<=0)guiText.enabled = false; 
	}
	
}
