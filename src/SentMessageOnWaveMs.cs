/*
 * Shows its GUI texture exactly when GameController.styleGameon is 2 and hides it for every other
 * value.
 */
using UnityEngine;

	[System.Serializable]
public class SentMessageOnWaveMs : MonoBehaviour {
	private int styleGameEn = 0;
	/// <summary>
	/// Awake and Start both zero the copied mode, but Update overwrites it every frame.
	/// </summary>
	public virtual void Awake ()
	{
	styleGameEn = 0;   
	}
	
	public virtual void Start ()
	{
	styleGameEn = 0;   
	}
	public virtual void Update ()
	{
	styleGameEn = GameController.styleGameon;
	if(styleGameEn==2)	guiTexture.enabled = true;
	if(styleGameEn!=2)guiTexture.enabled = false;
	}
}
