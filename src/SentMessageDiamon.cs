/*
 * Shows the star count against NumDia as ":stars/NumDia" text. NumDia is static, so every instance
 * shares one value.
 */
using UnityEngine;

	[System.Serializable]
public class SentMessageDiamon : MonoBehaviour {
	public int score_num = 0;
	public static int  NumDia = 0;
	public virtual void Update ()
	{
		guiText.text = ":" + playerCollision.star + "/" + NumDia;
	}
	public virtual void Awake ()
	{
	}
	
}
