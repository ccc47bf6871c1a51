/*
 * Enemy that flies forward every frame and handles hits by tag in its trigger. Each hit lowers
 * health. Once health is below zero, it disables its collider, plays its die animation and spawns
 * effects. It then adds points and shell to the GameController totals, updates the kill counters
 * and destroys itself. Kills not made by touching the player also feed controlGun's kill timer and
 * combo.
 */
using System;
using UnityEngine;

[Serializable]
public class WGpenemy5PBCollision : MonoBehaviour {
	
	public GameObject explosion;
	public GameObject hit;
	public GameObject hitbeam;
	public GameObject explosionSound;
	public  int points;
	public  GameObject pointsGui;
	public  int health = 0;
	public  int shell = 10;
	public  GameObject target;
	public  GameObject[] Item;
	[NonSerialized]
	public static  int damage;
	private  int starQ;
	public  float closeDistance = 1;
	public  float speed = 2;
	private  int dontDamageB;
	public virtual void Awake () {
	}
	
	/// <summary>
	/// The forward move runs every frame. The re-aim at the player only runs while health is above
	/// zero, so with the default health of 0 the enemy keeps its spawn heading.
	/// </summary>
	public virtual void  lookplayer () {
		transform.Translate(Vector3.forward * speed  * Time.deltaTime);
		if ((health > 0)) {
			if (transform.position.z < -2.5f) {
				target = GameObject.FindWithTag("player");
				transform.LookAt(target.transform);
			}
		}
	}
	
	public virtual void  Update () {
		lookplayer(	);
	}
	
	public virtual void  OnTriggerEnter ( Collider col ) {
		if (col.gameObject.tag=="MachineBullet") 
			health--;
		if (col.gameObject.tag=="player")
			GameObject.FindWithTag("player").GetComponent<controlGun>().restime();
		if (col.gameObject.tag=="player" || col.gameObject.tag=="BeamBoss") {
			health -= 99;
			Instantiate(explosion, transform.position, transform.rotation);
		    	Instantiate(explosionSound, transform.position, transform.rotation);
		}
		if (col.gameObject.tag=="BomeBullet" || col.gameObject.tag=="radiusBome") {
			health -= 99;
			Instantiate(explosion, transform.position, transform.rotation);
		    	Instantiate(explosionSound, transform.position, transform.rotation);
		}
		if (col.gameObject.tag=="beam")
			health -= 20;
		if (health < 0 && col.gameObject.tag!="player") {
			GameObject.FindWithTag("player").GetComponent<controlGun>().timekillcount();
			controlGun.combo++;
		}
		// Death needs health below zero, not at zero. From the default 0, one machine bullet (to
		// -1) kills.
		if (health < 0) {
			collider.enabled = false;
			transform.Translate(Vector3.zero);
			animation.CrossFade("die");
			transform.LookAt(null);
			Instantiate(explosion, transform.position, transform.rotation);
			Instantiate(explosionSound, transform.position, transform.rotation);
			if (col.gameObject.tag=="player" || col.gameObject.tag=="BeamBoss") {
				// The assignment inside += sets points and shell to 0 first. The later score and
				// money additions then award nothing for a player or BeamBoss kill.
				GameController.score += points=0;
				GameController.money += shell=0;
			}
			if(UnityEngine.Random.Range(0,3) == 0 && starQ >= 1)
    			dropQuest();
			GameController.score = GameController.score + points;
			GameController.MonDimon--;
			GameController.money = GameController.money + shell;
			GameController.deadEnemy++;
			GameController.numLastBomb++;
			Destroy(gameObject);
		}
	}
	
	public virtual void  dropQuest () {
		// Integer Range excludes its upper bound, so index is always 0.
		int index = UnityEngine.Random.Range(0,1);
		Instantiate(Item[index], transform.position, transform.rotation);
	}
	
	public virtual void  OnCollisionExit ( Collision collisionInfo  ) {
	}
	public virtual void Main () {
	}
}
