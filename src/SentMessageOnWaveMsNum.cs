/*
 * Turns its GUI text on when GameController.styleGameon is 2 and off only when it is exactly 0;
 * any other value leaves it unchanged.
 */
using UnityEngine;

	[System.Serializable]
public class SentMessageOnWaveMsNum : MonoBehaviour {

	public int styleGameEn = 0;
	public virtual void Awake ()
	{
	styleGameEn = 0;   
	}
	public virtual void Update ()
	{
	styleGameEn = GameController.styleGameon;
	if(styleGameEn==2)	guiText.enabled = true;

	if(styleGameEn==0)guiText.enabled = false;
	}
	
}
