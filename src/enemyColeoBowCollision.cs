/*
 * Drives one ranged enemy through its frame loop, its axe volleys and its hits. Each frame Update
 * first removes the enemy once health is gone. It then spawns the guard object when
 * enemyJellyCollision.liveColeo reaches 8, and acts on the state that CheckStatus picks from the z
 * position. Attack is a coroutine that turns to the player-tagged object and throws Axe prefabs
 * from the hand transforms, paced by nextFire. OnTriggerEnter subtracts health according to the
 * tag of whatever touched the enemy. A kill by anything but the player turns the collider off,
 * updates GameController's static counters and score, lowers enemyColeoBowCollision2Boss.Glive and
 * may drop an item.
 */
using UnityEngine;
using System.Collections;

public class enemyColeoBowCollision : MonoBehaviour {
    public enum EnemyColeoAIStatus
    {
		Idle,
		Attack,
		Die
	}
	private EnemyColeoAIStatus status = EnemyColeoAIStatus.Idle;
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
	/// <summary>
	/// Earliest Time.time at which Attack may throw; starting at 5 holds back the first volley
	/// until five seconds into play unless the inspector sets another value.
	/// </summary>
	public float nextFire= 5;
	public GameObject explosiondead;
	public int Colieoat = 0;
	public float walkspeed;

	void Awake ()
    {
        unlock = 0;
		Colieoat = 0;
		OpenGuardE =true;
        machineFreq = 3;
        starQ = 0;
    }
	
	// Update is called once per frame
	void Update ()
    {
		// Destroy takes effect at the end of the frame, so the rest of this Update still runs once
		// more for the object.
		if(health <= 0)
		{
			health = 0;
			Destroy(gameObject);
		}
		// unlock lets GE run only once while liveColeo sits at 8; unlock returns to 0 only when
		// liveColeo falls to 0 or below, which allows another guard after that.
		if(enemyJellyCollision.liveColeo == 8 && unlock == 0)
			GE();
			// This test runs on its own, whether or not GE was called above.
			if(enemyJellyCollision.liveColeo <= 0)
			unlock = 0;
		CheckStatus();
        switch (status) {
			case EnemyColeoAIStatus.Idle:
				Idle();
				break;
			case EnemyColeoAIStatus.Attack:
				// A new coroutine starts on every Attack frame; all but one of them end at once,
				// because the first sets nextFire before its first yield.
				StartCoroutine(Attack());
				break;
			case EnemyColeoAIStatus.Die:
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
	}

	IEnumerator Attack()
    {
		target = GameObject.FindWithTag("player");
		transform.LookAt(target.transform);
		if(Time.time > nextFire)
		{
			nextFire = Time.time + fireRate;
			
			animation.Play("at");
			yield return new WaitForSeconds (animation.clip.length);
			animation.Play("at2");
			// The volley depends on the object's name: ColeoideaGreat throws six axes from hand to
			// hand5, and every other name throws one axe from hand.
			if (gameObject.name !="ColeoideaGreat" && gameObject.name !="bowGubB")
			{
				GameObject bullet = Instantiate(Axe,hand.position,transform.rotation) as GameObject;
				bullet.rigidbody.AddForce(bullet.transform.forward*10000);
				yield return new WaitForSeconds (0.1f);
			}
			if (gameObject.name =="bowGubB")
			{
				GameObject bullet = Instantiate(Axe,hand.position,transform.rotation) as GameObject;
				bullet.rigidbody.AddForce(bullet.transform.forward*10000);
				yield return new WaitForSeconds (0.1f);
			} 
			if (gameObject.name =="ColeoideaGreat")
			{
				GameObject bullet = Instantiate(Axe,hand.position,transform.rotation) as GameObject;
				// The 30-degree pitch is applied in the axe's local space before the force, so the
				// push follows the tilted forward axis; the later axes add yaw of -6, 6, -15 and
				// 15.
				bullet.transform.Rotate(30,0,0);
				bullet.rigidbody.AddForce(bullet.transform.forward*10000);
				yield return new WaitForSeconds (0.1f);
				GameObject bullet1 = Instantiate(Axe,hand1.position,transform.rotation) as GameObject;
				bullet1.transform.Rotate(30,-6,0);
				bullet1.rigidbody.AddForce(bullet1.transform.forward*10000);
				GameObject bullet2 = Instantiate(Axe,hand2.position,transform.rotation) as GameObject;
				bullet2.transform.Rotate(30,6,0);
				bullet2.rigidbody.AddForce(bullet2.transform.forward*10000);
				yield return new WaitForSeconds (0.1f);
				GameObject bullet3 = Instantiate(Axe,hand3.position,transform.rotation) as GameObject;
				bullet3.transform.Rotate(30,-15,0);
				bullet3.rigidbody.AddForce(bullet3.transform.forward*10000);
				GameObject bullet4 = Instantiate(Axe,hand4.position,transform.rotation) as GameObject;
				bullet4.transform.Rotate(30,15,0);
				bullet4.rigidbody.AddForce(bullet4.transform.forward*10000);
				GameObject bullet5 = Instantiate(Axe,hand5.position,transform.rotation) as GameObject;
				bullet5.transform.Rotate(30,15,0);
				bullet5.rigidbody.AddForce(bullet5.transform.forward*10000);
			}
			// Example with fireRate 1 and a 0.5 s clip: the volley starts at t and nextFire
			// becomes t+1; about 0.6 s later Time.time is still earlier, so nextFire becomes
			// t+1.6, widening the gap between volleys.
			if(Time.time < nextFire)
			{
				nextFire = Time.time + fireRate;
				animation.CrossFadeQueued("idle");
				
			}
		}
	}

	void CheckStatus ()
    {
		// Only z below -0.5 gives Attack: z = -0.2 stays Idle, while z = -1 attacks.
		if(transform.position.z >= -0.5f)            
			status = EnemyColeoAIStatus.Idle;
		else if(transform.position.z >= 0)
			status = EnemyColeoAIStatus.Idle;
		else
			{status = EnemyColeoAIStatus.Attack;}
	}
	void GE(){
		guardEIn();
		unlock = unlock+1;
	}
	void OnTriggerEnter (Collider col)
    {
		// A kill turns the collider off, so later triggers of the same step count nothing.
		if(!collider.enabled) return;
		// Damage per tag is 1 for MachineBullet, 99 for player (with explosion and sound), 10 for
		// BomeBullet and 5 for beam. With the default health of 3, one BomeBullet or beam kills,
		// and so do three machine bullets.
		if(col.gameObject.tag == "MachineBullet")
			health -= 1;
		if(col.gameObject.tag == "player"){
			health -= 99;

				Instantiate(explosion, transform.position, transform.rotation);
				Instantiate(explosionSound,  transform.position,  transform.rotation);}
		
		if ( col.gameObject.tag == "BomeBullet" ){
			health -= 10;
		}
		if ( col.gameObject.tag == "beam" ){
			health -= 5;
		}
		if(col.gameObject.tag == "player")
			GameObject.FindWithTag("player").GetComponent<controlGun>(). restime (  );
		// timekillcount and combo are updated only when the killing hit is not the player; a
		// player collision still drops health below 1, and Update then destroys the enemy without
		// scoring.
		if(health < 1 && col.gameObject.tag != "player"){
			GameObject.FindWithTag("player").GetComponent<controlGun>(). timekillcount (  );
			controlGun.combo++;
		}
		if ( health <1 && col.gameObject.tag != "player"){
			collider.enabled = false;
			GameObject.FindWithTag("end").GetComponent<GameController> ().hpdownA();
			enemyColeoBowCollision2Boss.Glive--;
			Instantiate(explosiondead,hand.position,transform.rotation);
			Instantiate(explosionSound,  transform.position,  transform.rotation);
			
			if(col.gameObject.tag == "player"){
				GameController.score += points = 0;
				starQ = -5;
			}	
			// starQ starts at 0 in Awake, so the first kill makes it 3 and passes the starQ >= 1
			// test; Random.Range(0,3) returns 0, 1 or 2, which gives a one-in-three drop.
			starQ = starQ + 3;
			if(Random.Range(0,3) == 0 && starQ >= 1)
				dropQuest();
			GameController.score += points;
			GameController.deadEnemy++;
			GameController.numLastBomb++;
		}
    }
	public void dropQuest()
    {
        // The integer Random.Range excludes its maximum, so i is 0 and Item[0] is the item
        // spawned.
        int i = Random.Range(0,1);
        Instantiate(Item[i],transform.position,transform.rotation);
	}
	public void guardEIn(){
		OpenGuardE = true;
		var bullet = Instantiate(guardE,rootparent.position,transform.rotation) as GameObject;
		// Parenting makes the guard object move with this enemy and go away when the enemy is
		// destroyed.
		bullet.transform.parent = gameObject.transform;
	}
	void Main () {
	}
}
