/*
 * Moves its object forward along its own facing at machineSpeed units per second, with no limit or
 * removal.
 */
using UnityEngine;

	[System.Serializable]
public class MovingRandom5 : MonoBehaviour {
	
	public float machineSpeed;
	public virtual void Update ()
	{
		transform.Translate(Vector3.forward * machineSpeed * Time.deltaTime,Space.Self);  
	}
	
}
