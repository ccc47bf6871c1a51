/*
 * Scrolls its object forward along its own z axis at speedBullet units per second, without
 * wrapping.
 */
using UnityEngine;

	[System.Serializable]
public class SceneMap4Moving : MonoBehaviour {
	
	public float speedBullet = 2;
	public virtual void Update ()
	{
		transform.Translate(0,0,speedBullet * Time.deltaTime,Space.Self);
	}
}
