/*
 * Moves an object along its local forward axis at machineSpeed and destroys it once world z passes
 * 3.
 */
using System;
using UnityEngine;

[Serializable]
public class MovingMonShipwet : MonoBehaviour {

    public float machineSpeed;   
	// Update is called once per frame
	public void Update () {
		this.transform.Translate(Vector3.forward* machineSpeed *Time.deltaTime);
         if (transform.position.z > 3f)
        {
            Destroy(gameObject);
        }
	}
}
