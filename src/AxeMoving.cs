/*
 * Moves a thrown axe toward the player's position at spawn until it leaves the play area, hits
 * something or runs out of health. Facing is set once in Awake, so the path is a straight line.
 */
using UnityEngine;

[System.Serializable]
public class AxeMoving :MonoBehaviour {

	public GameObject target;
	public  float smooth = 5.0f;

	public float SpeedAnim;

	public int health;
	
	public GameObject hit;
	
	private float machineSpeed = 1.5f;

	public void  Awake (){
		target = GameObject.FindWithTag("player");
		// LookAt runs only once, so the axe keeps its initial heading even if the player moves.
		this.transform.LookAt(target.transform);
	}

	public void  Update (){
		
		animation["idle"].speed=SpeedAnim;
		// Moves along the local forward axis, so the speed is 1.5 units per second toward the
		// player's position at spawn.
		transform.Translate(0,0,machineSpeed*Time.deltaTime);
		
		// Axes that pass z = 1 are removed.
		if(transform.position.z> (1))
			Destroy(this.gameObject);
		
	}

	public void  OnTriggerEnter ( Collider  col  ){
		
		if(col.gameObject.tag=="MachineBullet")
			health-=1;
		
		if(col.gameObject.tag=="player")
			GameObject.FindWithTag("player").GetComponent<controlGun>().restime();

		// A rock or player contact removes the axe whatever its health, after spawning the hit
		// effect.
		if(col.gameObject.tag=="rock"||col.gameObject.tag=="player")
		{
			Instantiate (hit, transform.position, transform.rotation);
			
			Destroy(this.gameObject);
		}
		if(col.gameObject.tag=="BomeBullet"){
			
			health-=5;
		}
		if(col.gameObject.tag=="beam"){
			
			health-=5;
		}
		
		// The check is strictly below zero, so an axe with health 0 survives until its first
		// damaging hit. One with health 4 needs five machine bullets, or one bomb or beam hit.
		if (health <0)
			
			Destroy(this.gameObject);
	}
}
