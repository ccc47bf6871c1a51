/*
 * Scrolls its object forward along its own z axis. Once world z passes 15, it moves back to z =
 * -28, so it repeats over a 43-unit span.
 */
using UnityEngine;

	[System.Serializable]
public class SceneMovingMap2 : MonoBehaviour {
	
	public float speedBullet = 2;
	public virtual void Update ()
	{
		transform.Translate(0,0,speedBullet * Time.deltaTime,Space.Self);
		if(transform.position.z > 15)
		{
		Vector3 pos = transform.position;
		pos.z = -28;
		transform.position = pos;
		}
	}
}
