/*
 * Shows GameController.score as this object's GUI text every frame.
 */
using UnityEngine;
	
	[System.Serializable]
public class SentMessageScore : MonoBehaviour {
	public int score_num = 0;
	public virtual void Update ()
	{
		guiText.text = string.Empty + GameController.score;
	}
	/// <summary>
	/// Ten zeros are shown until the first Update replaces them with the score.
	/// </summary>
	public virtual void Awake ()
	{
		guiText.text = "0000000000";
	}
}
