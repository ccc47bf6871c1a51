/*
 * Moves a wave object in one of three modes chosen by flags that trigger tags switch. The wavein
 * flag orbits the wavein object, lockpp chases the player, and outside orbits more slowly while
 * drifting back. The if-chain gives orbiting priority over chasing, and chasing over drifting
 * back. Both tagged objects must exist, since their transforms are read every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class waveMovingRandom : MonoBehaviour {
	
	public  float machineSpeed;
	public  Transform target;
	public  Vector3 kko;
	public  int findP;
	public  int findW;
	public  int findb;
	public virtual void Awake () {
		findW = 1;
		findP = 0;
		findb = 0;
	}
	
	public virtual void  Update () {
		GameObject point = GameObject.FindWithTag("player");
		Transform ti = GameObject.FindWithTag("wavein").transform;
		target = ti;
		
		if(findW == 1){
		transform.rotation = Quaternion.AngleAxis(30, Vector3.up);
		transform.RotateAround(target.position, Vector3.up, 30 * Time.deltaTime);		
		}else if(findP == 1){		
		transform.Translate(Vector3.forward * machineSpeed  * Time.deltaTime);
		transform.LookAt(point.transform);
		}else if(findb == 1){
		transform.RotateAround(target.position, Vector3.up, 20 * Time.deltaTime);		
		transform.Translate(Vector3.back * 1.5f  * Time.deltaTime);
		}
	}
	
	public virtual void  OnTriggerEnter ( Collider col) {
	if (col.gameObject.tag=="deathmon" || col.gameObject.tag=="wavebig") {
			GameController.totalEnemies--;
			Destroy(gameObject);
		}
	if (col.gameObject.tag=="outside") {
		findW = 0;
		findP = 0;
		findb = 1;
	}
	// findb is not cleared here, but chasing still wins because it is checked before findb.
	if (col.gameObject.tag=="lockpp") {
		findP = 1;
		findW = 0;
	}
	if (col.gameObject.tag=="wavein") {
		findW = 1;
		findP = 0;
	}	
	}
	public virtual void Main () {
	}
}
