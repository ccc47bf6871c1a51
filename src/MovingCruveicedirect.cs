/*
 * Moves an object along its local x at machineSpeed and flips the sign of the speed on a physical
 * collision with a blockR or blockL object.
 */
using System;
using UnityEngine;

[Serializable]
public class MovingCruveicedirect : MonoBehaviour {
	public float machineSpeed;

    public void Update()=> moverandom();

	public void moverandom()
	{
		transform.Translate(machineSpeed*Time.deltaTime, 0, 0);
	}

	public void OnCollisionEnter(Collision col){
	 if (col.gameObject.tag == "blockR"){
		this.machineSpeed = -this.machineSpeed;
	 }
	  if (col.gameObject.tag == "blockL"){
		this.machineSpeed = -this.machineSpeed;
	}

	}
}
