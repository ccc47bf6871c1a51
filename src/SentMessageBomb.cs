/*
 * Shows playerCollision.ammoBombgun as this object's GUI text every frame.
 */
using UnityEngine;

	[System.Serializable]
public class SentMessageBomb : MonoBehaviour {
	public int score_num = 0;
	public virtual void Update ()
	{
		guiText.text = string.Empty + playerCollision.ammoBombgun;
	}
	public virtual void Start ()
	{
	}
	
}
