/*
 * Stationary enemy that loops its idle animation while alive and resolves trigger hits by tag. At
 * negative health it spawns effects and credits points and shell. It may drop an item, updates the
 * GameController counters including totalEnemies, and destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class Wenemy2Collision : MonoBehaviour {
	
	public GameObject explosion;
	public GameObject hit;
	public GameObject hitbeam;
	public GameObject explosionSound;
	public  int points;
	public  GameObject pointsGui;
	public  int health = 3;
	public  int shell = 10;
	public  GameObject[] Item;
	private  int starQ;
	public virtual void Awake () {
	}
	
	public virtual void  Update () {
		if (health > 0) {
			this.animation.CrossFade("idle");
		}
	}
	
	public virtual void  OnTriggerEnter ( Collider col) {
		// With the default health of 3, it takes four machine bullets to die (3 to -1), but one
		// beam hit (3 - 5 = -2) is enough.
		if (col.gameObject.tag=="MachineBullet") 
			health--;
		if (col.gameObject.tag=="player" || col.gameObject.tag=="BeamBoss") {
			health -= 99;
			Instantiate(explosion, this.transform.position, this.transform.rotation);
		    	Instantiate(explosionSound, this.transform.position, this.transform.rotation);
		}
		if (col.gameObject.tag=="BomeBullet") {
			health -= 99;
			Instantiate(explosion, this.transform.position, this.transform.rotation);
		    	Instantiate(explosionSound, this.transform.position, this.transform.rotation);
		}
		if (col.gameObject.tag=="beam")
			health -= 5;
		if (col.gameObject.tag=="player")
			GameObject.FindWithTag("player").GetComponent<controlGun>().restime();
		if (health < 0 && col.gameObject.tag!="player") {
			GameObject.FindWithTag("player").GetComponent<controlGun>().timekillcount();
			controlGun.combo++;
		}
		if (health < 0) {
			Instantiate(explosion, this.transform.position, this.transform.rotation);
		    	Instantiate(explosionSound, this.transform.position, this.transform.rotation);
			if (col.gameObject.tag=="player" || col.gameObject.tag=="BeamBoss") {
				GameController.score += points = 0;
				GameController.money += shell = 0;
				// starQ starts at 0, so a normal kill brings it to 3 and passes the drop check
				// whenever Random.Range(0,3) returns 0, one chance in three. A player or BeamBoss
				// kill brings it to -2 and never drops.
				starQ = -5;
			}		
			starQ += 3;
			if(UnityEngine.Random.Range(0,3) == 0 && starQ >= 1)
    			dropQuest();
			GameController.score = GameController.score + points;
			collider.enabled = false;
			GameController.money = GameController.money + shell;
			GameController.deadEnemy++;
			GameController.numLastBomb++;
			GameController.totalEnemies--;
			Destroy(gameObject);
		}
	}
	
	public virtual void  dropQuest () {
	}
	
	public virtual void  OnCollisionExit ( Collision collisionInfo  ) {
		print ("No longer in contact with " + collisionInfo.transform.name);
	}
	public virtual void Main () {
	}
}
