/*
 * Drives one axe-throwing enemy. Each frame it keeps x within -2 to 2, faces the object tagged
 * "player" and starts CheckStatus. The switch acts on CheckStatus's status in the same frame,
 * because a started coroutine runs up to its first yield at once. Attack throws two axes and then
 * raises the counter that CheckStatus turns into a five-second hide. OnTriggerEnter applies damage
 * by tag and, once health is below zero, scores the kill and destroys the object after three
 * seconds.
 */
using UnityEngine;
using System.Collections;   

[System.Serializable]   
    
public class enemy4defCollision1 : MonoBehaviour
{	
	
	private EnemyAIDefStatus1 status = EnemyAIDefStatus1.Idle;   
	public float attackDistance;   
	public GameObject explosion;
	public GameObject hit;
	public GameObject hitbeam;
	public GameObject explosionSound;
	public int points;
	public GameObject pointsGui;
	public int health = 3;
	private float randomRange;
	private int starQ;
	public float machineFreq;
	private float lastShot;
	public Transform hand;
	public Transform hand2;
	public GameObject target;
	public bool dieboolean;
	public float fireRate;
	public GameObject[] Item;
	public GameObject Axe;
	/// <summary>
	/// Cycle counter: 0 lets CheckStatus choose Attack, 1 means a throw cycle has finished, and 2
	/// marks the hide until it returns to 0.
	/// </summary>
	private int attack;
	public float nextFire = 0.0F;
	
	public void Awake(){
		attack = 0;
 	}
	
	

	public void Idle(){
		
 		animation.CrossFade("idle");
	}	

	
	public void Hide(){
		
 		animation.CrossFade("hide");
	}	
	
	public void Die(){
		
 		animation.CrossFade("dead");
	}	

	/// <summary>
	/// Update starts this every frame while status is Attack, so nextFire does the limiting. It is
	/// tested and moved forward before the first yield, and calls made before that time take the
	/// else path. With fireRate 3 at time 10, nextFire becomes 13, axes spawn at 10.5 and 11.2, and
	/// attack rises at 12.2.
	/// </summary>
	public IEnumerator Attack(){
		randomRange = Random.Range(-0.8f,0.8f);
		
		if(Time.time > nextFire){
			collider.enabled = true;
 			nextFire = Time.time + fireRate;
 			animation.CrossFade("at");
 			yield return new WaitForSeconds(0.5f);
		
		
 			Instantiate(Axe, hand.position, transform.rotation);
		
 			yield return new WaitForSeconds(0.7f);
 			Instantiate(Axe, hand2.position, transform.rotation);
		
		
		
 			yield return new WaitForSeconds(1);
		
 			print("");
 			attack = attack+1;
		}			
		else{
 			// Between throws the hide clip is queued after the current one, and y is pinned to a
 			// fixed height.
 			animation.CrossFadeQueued("hide");
        	Vector3 pos = transform.position;
        	pos.y = 0.03830454f;
 			transform.position = pos;
		}

	}
	/// <summary>
	/// Branches are tried in order. Attack 1 gives Hide even when health is below zero, and health
	/// of exactly 0 with attack 0 matches no branch and leaves status unchanged.
	/// </summary>
	public IEnumerator CheckStatus(){
		// A new CheckStatus coroutine starts every frame; only the first one of a hide waits and
		// resets attack to 0.
		if (health >0 && attack <1){
			status = EnemyAIDefStatus1.Attack;
			yield return new WaitForSeconds(5.0f);
		}
		else if(attack==1){
			print("warp");
			status = EnemyAIDefStatus1.Hide;
			// 2 holds the hide, so the CheckStatus calls of the next frames start no other wait.
			attack = 2;
			yield return new WaitForSeconds(5);
			attack=0;	
		}
		else if(health<0){
			status = EnemyAIDefStatus1.Die;
		}
	}

	public void Update(){
		Vector3 pos = transform.position;
		pos.x = Mathf.Clamp(transform.position.x, -2, 2);	
 		transform.position = pos;
 		
		target = GameObject.FindWithTag("player");
		transform.LookAt(target.transform);
		StartCoroutine(CheckStatus());
		
		switch(status){
		case EnemyAIDefStatus1.Idle:	Idle(); break;
		case EnemyAIDefStatus1.Attack:	StartCoroutine(Attack()); break;
		case EnemyAIDefStatus1.Die:	Die(); break;
		case EnemyAIDefStatus1.Hide:	Hide(); break;
		}
	}


	/// <summary>
	/// Health starts at 3, and only a value below zero counts as a kill. Four MachineBullet hits go
	/// 2, 1, 0, -1, while a single beam hit gives -2.
	/// </summary>
	public void OnTriggerEnter(Collider col){
		if(col.gameObject.tag=="enemy1"){
 			transform.Translate(Vector3.back * 0.1f * Time.deltaTime );
		}
 
		if(col.gameObject.tag=="MachineBullet"){
 			health = health - 1;
		}
		if(col.gameObject.tag=="player"){
			health = health - 99;
 			Instantiate(explosion, transform.position, transform.rotation);
		 	Instantiate(explosionSound, transform.position, transform.rotation);
		}
 		if(col.gameObject.tag=="BomeBullet"){
			health = health - 99;
 			Instantiate(explosion, transform.position, transform.rotation);
		 	Instantiate(explosionSound, transform.position, transform.rotation);
		}
		if(col.gameObject.tag=="beam"){
 			health = health - 5;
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
 			collider.enabled = false;
		 	Instantiate(explosion, transform.position, transform.rotation);
		 	Instantiate(explosionSound, transform.position, transform.rotation);
			if(col.gameObject.tag=="player"){
			 		// points=0 adds nothing now and zeroes points for the addition below. starQ =
			 		// -5 ends at -2 after the +3, so a ramming kill brings neither score nor drop.
			 		GameController.score = GameController.score + (points=0);
			 		starQ = -5;
			}	
			
			starQ = starQ + 3;
			// Random.Range(0,3) returns 0, 1 or 2. Other kills, with starQ at 3, therefore drop an
			// item one time in three.
			if( 1 == Random.Range(0,3)){
				if(starQ >= 1){
					dropQuest();	
				}
		 	}
		 	GameController.score = GameController.score + points;
		 	GameController.totalEnemies = GameController.totalEnemies - 1;
 			collider.isTrigger = true;
			GameController.deadEnemy=GameController.deadEnemy+1;
			GameController.numLastBomb=GameController.numLastBomb+1;	
 			Destroy(gameObject, 3);
		}
	}
	
	/// <summary>
	/// The index runs from 0 to 2, so Item needs at least three entries.
	/// </summary>
	public void dropQuest(){
		int p =Random.Range(0,3);
		Instantiate(Item[p], transform.position, transform.rotation);	
	}
}
