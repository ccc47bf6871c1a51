/*
 * Scrolls its object forward along its own z axis. Once world z passes 81, it moves back to z =
 * -15, so it repeats over a 96-unit span.
 */
using UnityEngine;

	[System.Serializable]
public class SceneMovingIce : MonoBehaviour {
	
	public float speedBullet = 2;
	public virtual void Update ()
	{
		transform.Translate(0,0,speedBullet * Time.deltaTime,Space.Self);
		if(transform.position.z > 81)
		{
		Vector3 pos = transform.position;
		pos.z = -15;
		transform.position = pos;
		}
	}
}
