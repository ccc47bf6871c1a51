/*
 * Walks an object along world x each frame and reverses its direction whenever its trigger touches
 * a blockR or blockL collider.
 */
using System;
using UnityEngine;

[Serializable]
public class MovingColieoRandom : MonoBehaviour {

    public float walkspeed = 1;
    public void Update() => transform.Translate(this.walkspeed * Time.deltaTime, 0, 0, Space.World);

	public void OnTriggerEnter(Collider col){
	 if (col.gameObject.tag == "blockR"){
		this.walkspeed = -this.walkspeed;
	 }
	  if (col.gameObject.tag == "blockL"){
		this.walkspeed = -this.walkspeed;
	}

	}

}
