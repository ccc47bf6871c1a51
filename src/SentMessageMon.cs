/*
 * Shows GameController.deadEnemy against the static killMon as ":deadEnemy/killMon" text every
 * frame.
 */
using UnityEngine;
	
	[System.Serializable]
public class SentMessageMon : MonoBehaviour {
	public int score_num = 0;
	public static int  killMon = 0;
	public virtual void Update ()
	{
		guiText.text = ":" + GameController.deadEnemy + "/" + killMon;
	}
	public virtual void Start ()
	{
	}
}
