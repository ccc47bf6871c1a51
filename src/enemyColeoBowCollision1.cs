/*
 * Drives a ranged enemy that takes no damage until enemyColeoBowCollision2Boss.Glive, the count
 * that kills in enemyColeoBowCollision lower, reaches zero. Each frame Update turns the collider
 * off once health is gone and spawns the guard object when enemyJellyCollision.liveColeo is 8. It
 * then acts on the state CheckStatus picks: Idle or Attack from the z position, or Die once health
 * is below 1. Attack throws Axe prefabs toward the player-tagged object, paced by nextFire.
 * OnTriggerEnter applies damage by tag; on the death it updates GameController's counters and
 * score and may drop an item.
 */
using UnityEngine;
using System.Collections;

public class enemyColeoBowCollision1 : MonoBehaviour {
    public enum EnemyColeoAIStatusA
    {
		Idle,
		Attack,
		Die
	}
	private EnemyColeoAIStatusA status = EnemyColeoAIStatusA.Idle;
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
		// Turning the collider off stops further trigger events; Die removes the object later.
		if(health <= 0)
		{
			health = 0;
			collider.enabled = false;
		}
		if(enemyJellyCollision.liveColeo == 8 && unlock == 0)
			GE();
			if(enemyJellyCollision.liveColeo <= 0)
			unlock = 0;
		CheckStatus();
        switch (status) {
			case EnemyColeoAIStatusA.Idle:
				Idle();
				break;
			case EnemyColeoAIStatusA.Attack:
				StartCoroutine(Attack());
				break;
			case EnemyColeoAIStatusA.Die:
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
		// Runs on every frame while the status is Die; the 2-second delay on Destroy leaves time
		// for the dead clip to show.
		animation.Play("dead");
		Destroy(gameObject,2);
	}

	IEnumerator Attack()
    {
		target = GameObject.FindWithTag("player");
		// FindWithTag returns null when no object carries the player tag, and target.transform
		// then throws.
		transform.LookAt(target.transform);
		if(Time.time > nextFire)
		{
			// nextFire is pushed forward before the first yield, so coroutines started in the
			// following frames fail the Time.time check and end.
			nextFire = Time.time + fireRate;
			
			animation.Play("at");
			yield return new WaitForSeconds (animation.clip.length);
			animation.Play("at2");
			if (gameObject.name !="ColeoideaGreat" && gameObject.name !="bowGubB")
			{
				GameObject bullet = Instantiate(Axe,hand.position,transform.rotation) as GameObject;
				// Rotate(0,0,0) leaves the axe aimed along this enemy's own facing.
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
				// A pitch of -30 about the axe's local x axis tilts it up, the opposite way to
				// enemyColeoBowCollision's +30; hand1 to hand5 add yaw of -6, 6, -15 and 15.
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
			// Example with fireRate 2 and a 1.5 s clip: nextFire becomes t+2, and about 1.6 s
			// later Time.time is still earlier, so nextFire moves to about t+3.6.
			if(Time.time < nextFire)
			{
				nextFire = Time.time + fireRate;
				animation.CrossFadeQueued("idle");
				
			}
		}
	}

	void CheckStatus ()
    {
		// Only z below -0.5 gives Attack; for example, z = -0.2 stays Idle.
		if(transform.position.z >= -0.5f)            
			status = EnemyColeoAIStatusA.Idle;
		else if(transform.position.z >= 0)
			status = EnemyColeoAIStatusA.Idle;
		else
			status = EnemyColeoAIStatusA.Attack;
		// Checked after the position test so Die overrides Idle and Attack. Below 1, as
		// OnTriggerEnter counts the death.
		if (health < 1)
		{
		collider.enabled = false;
		status = EnemyColeoAIStatusA.Die;
		}
	}
	void GE(){
		guardEIn();
		unlock = unlock+1;
	}
	void OnTriggerEnter (Collider col)
    {
		// While the shared Glive counter is above zero no tag deals damage. The restime call, combo
		// and death handling below still run on every trigger.
		if (enemyColeoBowCollision2Boss.Glive <= 0)
		{
			// Damage per tag is 1 for MachineBullet, 99 for player, 20 for BomeBullet and 5 for
			// beam; with health 3, one BomeBullet or beam kills.
			if(col.gameObject.tag == "MachineBullet")
				health -= 1;
			if(col.gameObject.tag == "player"){
				health -= 99;

					Instantiate(explosion, transform.position, transform.rotation);
					Instantiate(explosionSound,  transform.position,  transform.rotation);}
			
			if ( col.gameObject.tag == "BomeBullet" ){
				health -= 20;
			}
			if ( col.gameObject.tag == "beam" ){
				health -= 5;
			}
		}
			if(col.gameObject.tag == "player")
				GameObject.FindWithTag("player").GetComponent<controlGun>(). restime (  );
			// timekillcount and combo change only when the killing hit is not the player.
			if(health < 1 && col.gameObject.tag != "player"){
				GameObject.FindWithTag("player").GetComponent<controlGun>(). timekillcount (  );
				controlGun.combo++;
			}

		// Unlike the tag test above, this block runs for any tag, so a player collision also
		// lowers totalEnemies and counts a dead enemy. With the player tag, points is set to 0 and
		// starQ ends at -2, so nothing is added to the score and no item drops.
		if ( health <1 ){
			GameController.totalEnemies--;
			// A disabled collider receives no further triggers, so this block counts each death
			// once.
			collider.enabled = false;
			Instantiate(explosiondead,hand.position,transform.rotation);
			Instantiate(explosionSound,  transform.position,  transform.rotation);
			
			if(col.gameObject.tag == "player"){
				GameController.score += points = 0;
				starQ = -5;
			}	
			starQ = starQ + 3;
			// After a non-player kill starQ goes from 0 to 3, so the drop then depends only on
			// Random.Range(0,3) returning 0, a one-in-three chance.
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
		// The guard is parented to this enemy, so it follows it and is removed with it.
		bullet.transform.parent = gameObject.transform;
	}
	void Main () {
	}
}
