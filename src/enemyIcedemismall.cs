/*
 * An enemy run by a status that each Update recomputes from position and health before running the
 * matching action: idle, throwing the Axe prefab at the player, or dying. Trigger hits lower
 * health by tag. On a kill the score and shared counters are updated and an item may drop, but the
 * object is removed only on the next Update, when CheckStatus picks Die.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class enemyIcedemismall : MonoBehaviour {
	private EnemyIcedemissAIStatusA status = EnemyIcedemissAIStatusA.Idle;
	public float attackDistance;
	public GameObject explosion;
	public GameObject explosionSound;
	public int points;
	public GameObject pointsGui;
	public int health = 3;
	public GameObject[] Item;
	public GameObject Axe;
	private string name;
	private int starQ;
	private float machineFreq;
	private float lastShot;
	public Transform hand;
	private GameObject target;
	public bool dieboolean = false;
	
	public float fireRate = 1;
	public float nextFire = 5;
	public GameObject explosiondead;
	public float walkspeed;
		
	public void Awake()
	{
	}
	public virtual void Idle()
	{
		animation.CrossFade("idle");	
	}
	public virtual void Die(){
		GameController.totalEnemies--;
		Destroy(this.gameObject);
	}
	public virtual IEnumerator Attack(){
		target = GameObject.FindWithTag ("player");
		transform.LookAt(target.transform);
		// Attack is started anew every frame while the enemy is in range. nextFire moves forward
		// before the first yield, so coroutines started in later frames fail this test until the
		// throw is done.
		if(Time.time > nextFire ){
			nextFire = Time.time + fireRate;
			animation.Play("at1");
			yield return new WaitForSeconds(0.3f);
			GameObject bullet10 = Instantiate(Axe, hand.position, transform.rotation) as GameObject;
			bullet10.rigidbody.AddForce(bullet10.transform.forward*10000);
			yield return new WaitForSeconds(0.1f);
			// This still holds whenever fireRate is longer than the 0.4 s waited, so nextFire is
			// pushed out again. With fireRate 1, a throw at t = 10 delays the next one to about t
			// = 11.4.
			if(Time.time < nextFire ){
				nextFire = Time.time + fireRate;
				animation.CrossFadeQueued("idle");
			}
		}
	}
	public void CheckStatus(){
		if(transform.position.z < -0.5f){
			status = EnemyIcedemissAIStatusA.Attack;
		}
		else
			status = EnemyIcedemissAIStatusA.Idle;
		// Health must go below zero, not just reach it. From 3, three MachineBullet hits leave 0
		// and the fourth kills.
		if(health < 0 || transform.position.y < -0.5f){
			health -= 20;
			collider.enabled = false;
			status = EnemyIcedemissAIStatusA.Die;
		}
	}
	public virtual void Update()	{
		CheckStatus();
		switch (status)
		{
			case EnemyIcedemissAIStatusA.Idle: Idle(); break;
			case EnemyIcedemissAIStatusA.Attack: StartCoroutine(Attack()); break;
			case EnemyIcedemissAIStatusA.Die: Die(); break;
		}
	}
	public virtual void OnTriggerEnter(Collider col){
		// A kill turns the collider off, so later triggers of the same step count nothing.
		if(!collider.enabled) return;
		if(col.gameObject.tag == "BeamBoss")
			health -= 99;
		if(col.gameObject.tag == "MachineBullet")	
			health -= 1;
		if(col.gameObject.tag == "Bigice"){
			health -= 250;
			Instantiate(explosiondead,transform.position,transform.rotation);
			Instantiate(explosionSound,transform.position,transform.rotation);
		}
		if(col.gameObject.tag == "BomeBullet")	
			health -= 10;
		if(col.gameObject.tag == "beam")	
			health -= 5;
		if(col.gameObject.tag == "player")	
			GameObject.FindWithTag ("player").GetComponent<controlGun>().restime();
		if(health < 0 && col.gameObject.tag != "player"){
			GameObject.FindWithTag ("player").GetComponent<controlGun>().timekillcount();
			controlGun.combo++;
		}
		if(health < 0)
		{	
			collider.enabled = false;
			Instantiate(explosiondead,hand.position,transform.rotation);
			Instantiate(explosionSound,transform.position,transform.rotation);
			if(col.gameObject.tag == "player")	{
				// Contact with the player cancels the reward. points becomes 0, so both score
				// additions add nothing, and starQ ends at -5 + 3 = -2, which rules out the drop.
				GameController.score +=  points = 0;
				starQ = -5;
			}
			starQ +=3;
			if(Random.Range(0, 3) == 0 && starQ >= 1){
				dropQuest();
			}
			GameController.score +=  points;
			GameController.deadEnemy++;
			GameController.numLastBomb++;
		}
	}
	public virtual void dropQuest(){
		// The integer Range excludes its upper bound, so this is always 0 and only Item[0] drops.
		int randomNumber = Random.Range(0, 1);
		
		Instantiate(Item[randomNumber], transform.position, transform.rotation);
		
	}
}
