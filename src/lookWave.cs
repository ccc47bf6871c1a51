/*
 * Tilts the object from the input axes, horizontal around z and vertical around x, each up to
 * tiltAngle degrees. Each frame it eases toward that rotation by deltaTime times smooth.
 */
using UnityEngine;

[System.Serializable]
public class lookWave : MonoBehaviour
{
	public float smooth = 2.0f;

	public float tiltAngle = 30.0f;


	public void Update ()
	{

		float tiltAroundZ= Input.GetAxis("Horizontal") * tiltAngle;
		float tiltAroundY = Input.GetAxis("Vertical") * tiltAngle;
	
		Quaternion target= Quaternion.Euler(tiltAroundY, 0, tiltAroundZ);
		transform.rotation = Quaternion.Slerp(transform.rotation,target, Time.deltaTime*smooth);
		

	}
}
