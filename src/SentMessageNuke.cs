/*
 * Shows controlGunBomb.nukeer as this object's GUI text every frame.
 */
using UnityEngine;

	[System.Serializable]
public class SentMessageNuke : MonoBehaviour {
	public virtual void Update ()
	{
		guiText.text = string.Empty + controlGunBomb.nukeer;
	}
	public virtual void Start ()
	{
	}
}
