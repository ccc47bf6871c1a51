/*
 * Controls an enemy that is held within a fixed x range and turned toward the player on every
 * Update. Each frame it switches between idle, attack and death based on its z position and
 * health. Attack spawns one Axe at the hand after a short wind-up, gated by nextFire. Trigger hits
 * reduce health by tag. Below zero, the enemy pays out score and money through GameController, may
 * drop an item, and is destroyed after one second.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class enemy3Collision : MonoBehaviour
{
	private EnemyAIStatus status = EnemyAIStatus.Idle;
	
	public float attackDistance;
	
	public GameObject explosion;
	
	public GameObject hit;
	
	public GameObject hitbeam;
	
	public GameObject explosionSound;
	
	public int points = 0;
	
	public GameObject pointsGui;
	
	public int health = 3;
	
	public int shell = 0;
	
	public GameObject[] Item;
	
	public GameObject Axe;
	
	private int starQ = 0;
	
	private float machineFreq;
	
	private float lastShot = 0;
	
	public Transform hand;
	
	public GameObject target;
	
	public GameObject born;
	
	public bool dieboolean;
	
	public float fireRate = 5;
	
	private float nextFire = 3;
	public virtual void Start()
	{
		// Random.Range(0, 3) returns 0, 1 or 2, so born spawns at the hand on about one start in
		// three.
		if (UnityEngine.Random.Range(0, 3) == 1)
		{
			Instantiate(born, hand.position, transform.rotation);
		}
	}
	public virtual void Awake()
	{
		machineFreq = 3;
	}
	public virtual void Idle()
	{
		animation.CrossFade("idle");
	}
	public virtual void Die()
	{
		animation.Play("dead");
	}
	public virtual IEnumerator Attack()
	{
		if (Time.time > nextFire)
		{
			// With fireRate 5, a shot started at t = 10 sets nextFire to 15. After the 0.39 s
			// wind-up the check below is true, so nextFire moves to 15.39 and the next throw can
			// start only after that.
			nextFire = Time.time + fireRate;
			animation.Play("at");
			yield return new WaitForSeconds(0.39f);
			GameObject clone = (GameObject) Instantiate(Axe, hand.position, transform.rotation);
			if (Time.time < nextFire)
			{
				nextFire = Time.time + fireRate;
				animation.CrossFadeQueued("at2");
				animation.CrossFadeQueued("idle");
			}
		}
	}
	public virtual void CheckStatus()
	{
		// Attacks only while -3.6 < z < 0; for example z = -1 attacks and z = -4 idles. Negative
		// health then overrides with Die and disables the collider.
		if ((transform.position.z <= -3.6f || transform.position.z >= 0))
		{
			status = EnemyAIStatus.Idle;
		}
		else
		{
			status = EnemyAIStatus.Attack;
		}
		if (health < 0)
		{
			collider.enabled = false;
			status = EnemyAIStatus.Die;
		}
	}
	public virtual void Update()
	{
		
		Vector3 position = transform.position;
		// Keeps x within [-1, 0.9]; for example x = 1.4 becomes 0.9.
		float x = Mathf.Clamp(transform.position.x, -1.0f, 0.9f);
		position.x = x;
		transform.position = position;
		target = GameObject.FindWithTag("player");
		transform.LookAt(target.transform);
		CheckStatus();
		switch (status)
		{
			case EnemyAIStatus.Idle:
			{
				Idle();
				break;
			}
			case EnemyAIStatus.Attack:
			{
				StartCoroutine_Auto(Attack());
				break;
			}
			case EnemyAIStatus.Die:
			{
				Die();
				break;
			}
		}
	}
	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "MachineBullet")
		{
			this.health--;
		}
		if (col.gameObject.tag == "player")
		{
			health -= 99;
			GameObject.FindWithTag("player").GetComponent<controlGun>().restime();
 			Instantiate(explosion, transform.position, transform.rotation);
			Instantiate(explosionSound, transform.position, transform.rotation);
		}
		if (col.gameObject.tag == "BomeBullet")
		{
			health -= 99;
			Instantiate(explosion, transform.position, transform.rotation);
			Instantiate(explosionSound, transform.position, transform.rotation);
		}
		if (col.gameObject.tag == "beam")
		{
			health -= 5;
		}
		if (health < 0 && col.gameObject.tag != "player")
		{
			GameObject.FindWithTag("player").GetComponent<controlGun>().timekillcount();
			controlGun.combo++;
		}
		if (health < 0)
		{
			collider.enabled = false;
 			Instantiate(explosion, transform.position, transform.rotation);
			Instantiate(explosionSound, transform.position, transform.rotation);
			if (col.gameObject.tag == "player")
			{
				GameController.score += points = 0;
				// Both assignments zero the fields before adding them, so a player-contact kill
				// gives no score or money. It also leaves starQ at -2, which blocks the drop.
				GameController.money += shell = 0;
				starQ = -5;
			}
			starQ += 3;
			if ((UnityEngine.Random.Range(0, 3) == 0 && starQ >= 1))
			{
				dropQuest();
			}
			GameController.score += points;
			GameController.money += shell;
			GameController.deadEnemy++;
			GameController.numLastBomb++;
			GameController.totalEnemies--;
			Destroy(this.gameObject, 1);
		}
	}
	public virtual void dropQuest()
	{
		int index = UnityEngine.Random.Range(0, 3);
		
		Instantiate(Item[index], transform.position, transform.rotation);
	}
	public virtual void OnCollisionExit(Collision collisionInfo)
	{
		print((("No longer in contact with " + collisionInfo.transform.name)));
	}
}
