/*
 * Runs one enemy held between x -0.9 and 0.9 that moves forward each frame. Past z -1 it drifts
 * sideways while facing the object tagged "player". Leaving beyond z 5 lowers
 * GameController.totalEnemies and destroys it. Trigger hits lower health by tag; below zero the
 * kill updates GameController's score and counters, may drop an item, and destroys the object.
 */
using UnityEngine;

[System.Serializable]         
public class enemy5CollisionSub : MonoBehaviour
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
	private GameObject target;
	private int starQ;
	public GameObject[] Item;
	[System.NonSerialized] static public int damage;
	private int dontDamageB;
	public void Awake () 
	{	}

	/// <summary>
	/// Called from Update every frame. The forward move always happens, and the rest depends on
	/// health and z.
	/// </summary>
	public void lookplayer () 
	 	{
			transform.Translate(Vector3.forward * speed * Time.deltaTime);
			
		
		 	if(health>0){
				if(transform.position.z < -1){
					// The +x drift of 0.3 units per second is held back by the clamp at the start
					// of the next Update.
					transform.Translate(0.3f* Time.deltaTime, 0, 0, Space.World);
				 	target = GameObject.FindWithTag("player");
				 	var lookPos = target.transform;
				 	transform.LookAt(lookPos);
		 		}
		 	}
		 	// Once health is below zero at z -1 or more, the MovingCruve component is destroyed on
		 	// this object.
		 	if(health<0){
				if(transform.position.z >= -1){
					transform.LookAt(null);
					var sc = GetComponent(typeof(MovingCruve));
					Destroy(sc);			

		 		}
		 	}
		 	
		}

	

	public void Update () 
	{	
		
		Vector3 pos = transform.position;
		pos.x = Mathf.Clamp(transform.position.x, -0.9f, 0.9f);	
 		transform.position = pos;
 		
		// Because x is already clamped to ±0.9, only z above 5 can satisfy this test.
		if(transform.position.x>10 || transform.position.z > 5){
			GameController.totalEnemies = GameController.totalEnemies-1;
			Destroy(gameObject);
		}
	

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
 			// The idle clip is stopped outright, and die is played without a blend.
 			animation.Stop("idle");
			transform.Translate(Vector3.zero);	
 			animation.Play("die");
	 		transform.LookAt(null);
		}
	}

	
	/// <summary>
	/// From health 3, MachineBullet costs 1, beam 20 and each other listed tag 99. Only a value
	/// below zero kills, so it takes four bullets or one beam.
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
			// A player or BeamBoss kill scores 0 and leaves starQ at -2, so it drops nothing.
			// Other kills reach starQ 3 and drop an item on a one-in-three roll.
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
 			// Destroy waits for the frame's end; the collider, turned off here, keeps the scoring
 			// above to once per enemy.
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
