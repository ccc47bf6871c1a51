/*
 * Enemy that plays its attack animation when the player is within 3 units and idles otherwise. It
 * resolves trigger hits by tag the same way as the other enemy collision scripts. At negative
 * health it spawns effects and pays points and shell. It may drop one of two items, updates the
 * GameController counters and destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class WenemyDead1Collision : MonoBehaviour {
	
	public GameObject explosion;
	public GameObject explosionSound;
	public  int points;
	public  GameObject pointsGui;
	public  int health = 3;
	public  int shell = 10;
	public  GameObject[] Item;
	[NonSerialized]
	public static  int damage;
	private  int starQ;
	public virtual void Awake () {
	starQ = 0;
	}
	
	public virtual void  lookplayer () {
		GameObject player = GameObject.FindWithTag("player");
		float dis = Vector3.Distance(player.transform.position, this.transform.position);
		print (dis);
		if (health > 0) {
			if(dis > 3){
				this.animation.Play("idle");
			}
		}
		// This branch ignores health, so a dying enemy near the player still plays "at".
		if(dis <= 3){
			this.animation.Play("at");
		}
	}
	
	public virtual void  Update () {
	lookplayer();
		if (health < 0) {
			collider.enabled = false;
			Destroy(gameObject);
		}
	}
	
	public virtual void  OnTriggerEnter ( Collider col) {
		if (col.gameObject.tag=="MachineBullet") 
			health--;
		if (col.gameObject.tag=="player" || col.gameObject.tag=="BeamBoss") {
			health -= 99;
			Instantiate(explosion, this.transform.position, this.transform.rotation);
		    	Instantiate(explosionSound, this.transform.position, this.transform.rotation);
		}
		if (col.gameObject.tag=="BomeBullet" || col.gameObject.tag=="radiusBome") {
			health -= 99;
			Instantiate(explosion, this.transform.position, this.transform.rotation);
		    	Instantiate(explosionSound, this.transform.position, this.transform.rotation);
		}
		if (col.gameObject.tag=="beam")
			health -= 20;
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
				starQ = -5;
			}		
			// A normal kill leaves starQ at 3, allowing a one-in-three drop. A player or BeamBoss
			// kill leaves it at -2, so nothing drops.
			starQ += 3;
			if(UnityEngine.Random.Range(0,3) == 0 && starQ >= 1)
    			dropQuest();
			GameController.score = GameController.score + points;
			GameController.money = GameController.money + shell;
			GameController.deadEnemy++;
			GameController.numLastBomb++;
			GameController.totalEnemies--;
			Destroy(gameObject);
		}
	}
	
	public virtual void  dropQuest () {
		// The integer Range excludes 2, so the index is 0 or 1, and Item needs at least two
		// entries.
		int index = UnityEngine.Random.Range(0,2);
		Instantiate(Item[index], transform.position, transform.rotation);
	}
	
	public virtual void  OnCollisionExit ( Collision collisionInfo  ) {
	}
	public virtual void Main () {
	}
}
