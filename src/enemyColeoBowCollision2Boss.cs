/*
 * Drives the boss version of the ranged enemy and ends the round when it dies. Its static Glive
 * starts at 5 in Awake and drops with each kill in enemyColeoBowCollision; until Glive reaches
 * zero, OnTriggerEnter deals no damage. Update, Attack and CheckStatus pick Idle, Attack or Die
 * from the z position and health, and throw Axe prefabs toward the player-tagged object, paced by
 * nextFire. On the first frame with health below 1, Update starts dead(), which halves the time
 * scale and, after a wait, sets GameController's win and game-over flags.
 */
using UnityEngine;
using System.Collections;

public class enemyColeoBowCollision2Boss : MonoBehaviour {
    public enum EnemyColeoAIStatusABoss
    {
		Idle,
		Attack,
		Die
	}
	private EnemyColeoAIStatusABoss status = EnemyColeoAIStatusABoss.Idle;
	public float attackDistance;
	public GameObject explosion;
	private int unlock = 0;
	public GameObject guardE;
	public Transform rootparent;
	public static bool OpenGuardE =true;
	public GameObject explosionSound;
	public int points =0;
	public GameObject pointsGui;
	public int health=3;
	public GameObject []Item;
	public GameObject Axe;
    string name;
    int starQ;
    float machineFreq;
	float lastShot;	
	public Transform hand;
	public Transform hand1;
	public Transform hand2;
	public Transform hand3;
	public Transform hand4;
	public Transform hand5;
	GameObject target;
	public bool dieboolean;
	public float fireRate= 1;
	public float nextFire= 5;
	public GameObject explosiondead;
	public int Colieoat = 0;
	public float walkspeed;
	/// <summary>
	/// Static, so every boss instance shares it; enemyColeoBowCollision lowers it,
	/// enemyColeoBowCollision1 reads it, and it goes back to 5 whenever a boss runs Awake.
	/// </summary>
	public static int Glive = 5;

	void Awake ()
    {
        unlock = 0;
		Colieoat = 0;
		Glive = 5;
		OpenGuardE =true;
        machineFreq = 3;
    }
	
	// Update is called once per frame
	void Update ()
    {
		// dead() is started once, on the first frame health is below 1 (the death OnTriggerEnter
		// counts).
		if(health < 1 && !dieboolean)
		{
			dieboolean = true;
			StartCoroutine(dead());
		}
		if(enemyJellyCollision.liveColeo == 8 && unlock == 0)
			GE();
			if(enemyJellyCollision.liveColeo <= 0)
			unlock = 0;
		CheckStatus();
        switch (status) {
			case EnemyColeoAIStatusABoss.Idle:
				Idle();
				break;
			case EnemyColeoAIStatusABoss.Attack:
				StartCoroutine(Attack());
				break;
			case EnemyColeoAIStatusABoss.Die:
				Die();
				break;
		}
	}
	void Idle()
    {
       	animation.CrossFade ("idle");
	}
	void Die()
    {
		// Runs on every frame while the status is Die, alongside the dead() coroutine that Update
		// started once.
		animation.Play("dead");
		Destroy(gameObject,2);
	}

	IEnumerator Attack()
    {
		target = GameObject.FindWithTag("player");
		transform.LookAt(target.transform);
		// nextFire changes before the first yield, so only one of the coroutines started each
		// frame goes on to throw.
		if(Time.time > nextFire)
		{
			nextFire = Time.time + fireRate;
			
			animation.Play("at");
			yield return new WaitForSeconds (animation.clip.length);
			animation.Play("at2");
			if (gameObject.name !="ColeoideaGreat" && gameObject.name !="bowGubB")
			{
				GameObject bullet = Instantiate(Axe,hand.position,transform.rotation) as GameObject;
				bullet.transform.Rotate(0,0,0);
				bullet.rigidbody.AddForce(bullet.transform.forward*10000);
				yield return new WaitForSeconds (0.1f); 
			}
			if (gameObject.name =="bowGubB")
			{
				GameObject bullet = Instantiate(Axe,hand.position,transform.rotation) as GameObject;
				bullet.transform.Rotate(0,0,0);
				bullet.rigidbody.AddForce(bullet.transform.forward*10000);
				yield return new WaitForSeconds (0.1f);
			} 
			if (gameObject.name =="ColeoideaGreat")
			{
				GameObject bullet = Instantiate(Axe,hand.position,transform.rotation) as GameObject;
				// A pitch of -30 about the axe's local x axis tilts it up before the force; the
				// other hands add yaw of -6, 6, -15 and 15.
				bullet.transform.Rotate(-30,0,0);
				bullet.rigidbody.AddForce(bullet.transform.forward*10000);
				yield return new WaitForSeconds (0.1f);
				GameObject bullet1 = Instantiate(Axe,hand1.position,transform.rotation) as GameObject;
				bullet1.transform.Rotate(-30,-6,0);
				bullet1.rigidbody.AddForce(bullet1.transform.forward*10000);
				GameObject bullet2 = Instantiate(Axe,hand2.position,transform.rotation) as GameObject;
				bullet2.transform.Rotate(-30,6,0);
				bullet2.rigidbody.AddForce(bullet2.transform.forward*10000);
				yield return new WaitForSeconds (0.1f);
				GameObject bullet3 = Instantiate(Axe,hand3.position,transform.rotation) as GameObject;
				bullet3.transform.Rotate(-30,-15,0);
				bullet3.rigidbody.AddForce(bullet3.transform.forward*10000);
				GameObject bullet4 = Instantiate(Axe,hand4.position,transform.rotation) as GameObject;
				bullet4.transform.Rotate(-30,15,0);
				bullet4.rigidbody.AddForce(bullet4.transform.forward*10000);
				GameObject bullet5 = Instantiate(Axe,hand5.position,transform.rotation) as GameObject;
				bullet5.transform.Rotate(-30,15,0);
				bullet5.rigidbody.AddForce(bullet5.transform.forward*10000);
			}
			// Example with fireRate 1 and a 0.5 s clip: nextFire becomes t+1, and about 0.6 s
			// later Time.time is still below it, so nextFire is set to about t+1.6.
			if(Time.time < nextFire)
			{
				nextFire = Time.time + fireRate;
				animation.CrossFadeQueued("idle");
				
			}
		}
	}

	void CheckStatus ()
    {
		// z below -0.5 gives Attack and anything higher gives Idle, unless the health test below
		// sets Die.
		if(transform.position.z >= -0.5f)            
			status = EnemyColeoAIStatusABoss.Idle;
		else if(transform.position.z >= 0)
			status = EnemyColeoAIStatusABoss.Idle;
		else
			status = EnemyColeoAIStatusABoss.Attack;
		// Health below 1 switches to Die, which also disables the collider so no more hits
		// register.
		if (health < 1)
		{
		collider.enabled = false;
		status = EnemyColeoAIStatusABoss.Die;
		}
	}
	void GE(){
		guardEIn();
		unlock = unlock+1;
	}
	 IEnumerator dead(){
		 // CrossFade blends into the dead clip rather than cutting straight to it.
		 animation.CrossFade("dead");
		// WaitForSeconds counts scaled time, so at a time scale of 0.5 the one-second wait lasts
		// about two real seconds; this coroutine does not set the time scale back.
		Time.timeScale = 0.5f;
		yield return new WaitForSeconds(1);

		GameController.isWin = true;
		GameController.gameOver = true;
	 }
	void OnTriggerEnter (Collider col)
    {
		// Starting from Glive = 5, the boss begins taking damage only after five kills that lower
		// Glive.
		if (Glive <= 0)
		{
			// Damage per tag is 1 for MachineBullet, 99 for player (with explosion and sound), 20
			// for BomeBullet and 5 for beam.
			if(col.gameObject.tag == "MachineBullet")
				health -= 1;
			if(col.gameObject.tag == "player" ){
				health -= 99;
					Instantiate(explosion, transform.position, transform.rotation);
					Instantiate(explosionSound,  transform.position,  transform.rotation);
			}
			
			if ( col.gameObject.tag == "BomeBullet" ){
				health -= 20;
			}
			if ( col.gameObject.tag == "beam" ){
				health -= 5;
			}
		}
			// restime is called on every player contact, whether or not damage was applied.
			if(col.gameObject.tag == "player")
				GameObject.FindWithTag("player").GetComponent<controlGun>(). restime (  );
			if(health < 1 && col.gameObject.tag != "player"){
				GameObject.FindWithTag("player").GetComponent<controlGun>(). timekillcount (  );
				controlGun.combo++;
			}

		// The collider is turned off here, so this block runs once; the health that stays below 1
		// is what lets Update start dead().
		if ( health <1 ){
			GameController.totalEnemies--;
			collider.enabled = false;
			Instantiate(explosiondead,hand.position,transform.rotation);
			Instantiate(explosionSound,  transform.position,  transform.rotation);
			
			if(col.gameObject.tag == "player"){
				GameController.score += points = 0;
				starQ = -5;
			}	
			starQ = starQ + 3;
			// After a non-player kill starQ is 3, so an item drops when Random.Range(0,3) returns
			// 0, one time in three.
			if(Random.Range(0,3) == 0 && starQ >= 1)
				dropQuest();
			GameController.score += points;
			GameController.deadEnemy++;
			GameController.numLastBomb++;
		}
    }
	public void dropQuest()
    {
        // The integer Random.Range excludes its maximum, so i is 0 and Item[0] is spawned.
        int i = Random.Range(0,1);
        Instantiate(Item[i],transform.position,transform.rotation);
	}
	public void guardEIn(){
		OpenGuardE = true;
		var bullet = Instantiate(guardE,rootparent.position,transform.rotation) as GameObject;
		// The guard is parented to the boss, so it moves with the boss and is removed with it.
		bullet.transform.parent = gameObject.transform;
	}
	void Main () {
	}
}
