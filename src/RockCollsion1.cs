/*
 * When a trigger collider tagged BeamBoss enters, spawns the bome and bomeSound prefabs at this
 * object's position and rotation, then destroys this object.
 */
using UnityEngine;

	[System.Serializable]
public class RockCollsion1 : MonoBehaviour {
	
	public GameObject bome= null;
	public GameObject bomeSound= null;
	public virtual void OnTriggerEnter (Collider col)
	{
	if(col.gameObject.tag == "BeamBoss")
		{
		Instantiate(bome, transform.position, transform.rotation);
		Instantiate(bomeSound, transform.position, transform.rotation);
		Destroy(gameObject);
		}   
	}	
}
