/*
 * Runs one swimming enemy that moves forward each frame. Once ControlSubmon.dontDamage has been
 * seen, it slows and turns toward the object tagged "player". Past x 10 or z 2 it lowers
 * GameController.MonDimon and is destroyed. Trigger hits lower health by tag; below zero the kill
 * updates GameController's score and counters, may drop an item, and destroys the object.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]         
public class enemy5Collision : MonoBehaviour
{	
	public float closeDistance = 1;  
	public float speed = 2;
	public GameObject explosion;
	public GameObject hit;
	public GameObject hitbeam;
	public GameObject explosionSound;
	public int points;
	public GameObject pointsGui;
	public int health = 3;
	public GameObject target;
	private int starQ;
	public GameObject[] Item;
	[System.NonSerialized] static public int damage;
	
	/// <summary>
	/// Stays 0 until a runSwim coroutine has waited 0.5 s with ControlSubmon.dontDamage set, then
	/// becomes 2, which switches lookplayer on.
	/// </summary>
	private int dontDamageB;
	
 	public void Awake(){
			dontDamageB=0;
			starQ = 0;
	}
	
	/// <summary>
	/// Started anew each frame, so it moves the enemy once before any wait. Each one started while
	/// dontDamage is set later writes speed 2 back over the 0.7 that lookplayer sets.
	/// </summary>
	public IEnumerator runSwim(){	
		transform.Translate(Vector3.forward * speed * Time.deltaTime);	
 		
		if(ControlSubmon.dontDamage){			
			yield return new WaitForSeconds(0.5f );
			speed=2;
			dontDamageB=2;
		}
 	}
 
	public void lookplayer () 
	 {
	 	if(dontDamageB==2){
			transform.Translate(Vector3.forward * speed * Time.deltaTime);
			speed=0.7f;
		
		 	if(health>0){
				if(transform.position.z < -1.6f){
				 	target = GameObject.FindWithTag("player");
				 	var lookPos = target.transform;
				 	transform.LookAt(lookPos);
		 		}
		 	}
		 	if(health<0){
				if(transform.position.z >= -1.5f){
					transform.LookAt(null);
		 		}
		 	}
	 	}
	}
	

	public void Update () 
	{	
		
		
		// Destroy takes effect at the end of the frame, so the rest of Update still runs this
		// time.
		if(transform.position.x>10 || transform.position.z > 2){
			GameController.MonDimon = GameController.MonDimon-1;
			Destroy(gameObject);
		}
		
		StartCoroutine(runSwim());
		
		lookplayer();
		
		//distance
		target = GameObject.FindWithTag("player");
		var lkPos = target.transform;
		if(lkPos){
			var distance  = Vector3.Distance(lkPos.position,transform.position);
			if(distance<closeDistance)
			{
		 		animation.CrossFade("qq");
			}
		}
	
		if(health < 0){
			collider.enabled = false;
			transform.Translate(Vector3.zero);	
			animation.CrossFade("die");
	 		transform.LookAt(null);
		}
	}

	
	/// <summary>
	/// From a start of 3, MachineBullet costs 1, beam 20, and player, BeamBoss, BomeBullet or
	/// radiusBome 99. Only health below zero kills, so one beam hit (3 - 20 = -17) is enough.
	/// </summary>
	public void OnTriggerEnter(Collider col){
		// A kill turns the collider off, so later triggers of the same step count nothing.
		if(!collider.enabled) return;
		if(col.gameObject.tag=="MachineBullet"){
 			health = health - 1;
		}
		if(col.gameObject.tag=="player"||col.gameObject.tag=="BeamBoss"){
			health = health - 99;
 			Instantiate(explosion, transform.position, transform.rotation);
		 	Instantiate(explosionSound, transform.position, transform.rotation);
		}
 		if(col.gameObject.tag=="BomeBullet"||col.gameObject.tag=="radiusBome"){
			health = health - 99;
 			Instantiate(explosion, transform.position, transform.rotation);
		 	Instantiate(explosionSound, transform.position, transform.rotation);
		}
		if(col.gameObject.tag=="beam"){
 			health = health - 20;
		}
		if(col.gameObject.tag=="player"){
	 		GameObject.FindWithTag("player").GetComponent<controlGun>().restime();
		}
		if(health < 0){
			if (col.gameObject.tag!="player") {
				controlGun.combo = controlGun.combo + 1;
				GameObject.FindWithTag("player").GetComponent<controlGun>().timekillcount();
			}
		}	
 		if(health < 0){
 			Instantiate(explosion, transform.position, transform.rotation);
		 	Instantiate(explosionSound, transform.position, transform.rotation);
			// Kills by the player or BeamBoss score nothing and leave starQ at -2, so they never
			// drop an item. Other kills reach starQ 3 and drop one time in three.
			if(col.gameObject.tag=="player"||col.gameObject.tag=="BeamBoss"){
			 		GameController.score = GameController.score + (points=0);
			 		starQ = -5;
			}	

			starQ = starQ + 3;
			if( 1 == Random.Range(0,3)){
				if(starQ >= 1){
					dropQuest();	
				}
			}
			GameController.score = GameController.score + points;
			GameController.MonDimon = GameController.MonDimon-1;
			GameController.deadEnemy=GameController.deadEnemy+1;
			GameController.numLastBomb=GameController.numLastBomb+1;
 			GameController.totalEnemies = GameController.totalEnemies-1;
 			collider.enabled = false;
 			Destroy(gameObject);
		}
	}
	
	public void dropQuest(){
		int p =Random.Range(0,3);
		Instantiate(Item[p], transform.position, transform.rotation);	
	}
	
	public void OnCollisionExit(Collision collisionInfo){
	}	
}
