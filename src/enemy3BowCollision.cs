/*
 * Drives a bow enemy whose behaviour depends on its GameObject name. Each frame, Update
 * re-evaluates a state from the z position and health, then idles, starts an attack coroutine, or
 * runs the death step. Attack fires axe projectiles in a pattern chosen by name. The death step
 * writes static flags on WaterCollsion and the bombwood classes, and bombwood.mm gates the
 * bowgunBig2 volley. OnTriggerEnter applies damage by tag. Once health is below 1, it awards
 * score, may drop an item, calls hpdownA on the GameController tagged end, and destroys the object
 * after a short delay.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class enemy3BowCollision : MonoBehaviour
{
	private EnemyBowAIStatus status = EnemyBowAIStatus.Idle;
	
	public float attackDistance;
	
	public GameObject explosion;
	
	public GameObject explosionSound;
	
	public int points = 0;
	
	public GameObject pointsGui;
	
	public int health = 3;
	
	public GameObject[] Item;
	
	public GameObject Axe;
	
	private string name;
	
	private int starQ = 0;
	
	/// <summary>
	/// This value is shared by every instance, so each Awake overwrites it and the last one to run
	/// decides the value; names not listed leave it unchanged.
	/// </summary>
	[System.NonSerialized]
	public static int valueMon = 0;
	
	private float machineFreq;
	
	private float lastShot = 0;
	
	public Transform hand;
	
	private GameObject target;
	
	public bool dieboolean;
	
	public float fireRate = 1;
	
	public float nextFire = 5;
	
	public GameObject explosiondead;
	public virtual void Awake()
	{
		if (gameObject.name == "bowgunBig2")
		{
			valueMon = 6;
		}
		if (gameObject.name == "bowGubAL")
		{
			valueMon = 3;
		}
		if (gameObject.name == "bowGubAR")
		{
			valueMon = 2;
		}
		if (gameObject.name == "bowGubB")
		{
			valueMon = 4;
		}
		if (gameObject.name == "bowGubCL")
		{
			valueMon = 5;
		}
		if (gameObject.name == "bowGubCR")
		{
			valueMon = 1;
		}
		machineFreq = 3;
	}
	public virtual void Idle()
	{
		animation.CrossFade("idle");
	}
	/// <summary>
	/// Runs every frame while health is below 1, so the static flags below are assigned the same
	/// value repeatedly until the object is removed.
	/// </summary>
	public virtual void Die()
	{
		animation.Stop("idle");
		if (gameObject.name == "bowGubCL")
		{
			collider.enabled = false;
			animation.Play("dead");
			WaterCollsion.defBoss = 1;
		}
		if (gameObject.name == "bowGubCR")
		{
			 WaterCollsion .defBossA = 1;
			animation.Play("dead");
		}
		if (gameObject.name == "bowGubAL")
		{
			collider.enabled = false;
			bombwood2.mm = 3;
			animation.Play("dead");
		}
		if (gameObject.name == "bowGubAR")
		{
			collider.enabled = false;
			bombwood1.mm = 2;
			animation.Play("dead");
		}
		if (gameObject.name == "bowGubARz")
		{
			collider.enabled = false;
			animation.Play("dead");
		}
		if (gameObject.name == "bowGubB")
		{
			collider.enabled = false;
			// Setting bombwood.mm to 1 satisfies the condition that the bowgunBig2 volley in
			// Attack checks.
			bombwood.mm = 1;
			animation.Play("dead");
		}
		if (gameObject.name == "bowgunBig2")
		{
			collider.enabled = false;
			animation.Play("dead");
		}
	}
	public virtual IEnumerator Attack()
	{
		// Update starts this coroutine every frame in the Attack state. Each call turns toward the
		// object tagged player, so one must exist. The nextFire check lets only one call per
		// fireRate interval go on to shoot.
		target = GameObject.FindWithTag("player");
		
		transform.LookAt(target.transform);
		
		if (Time.time > nextFire)
		{
			nextFire = Time.time + fireRate;
			// Any name other than the four listed, including bowGubCL and bowGubCR, fires three
			// axes. One goes straight ahead, then after 0.1 s two more are yawed -10 and +10
			// degrees, each pushed with 10000 force along its forward axis.
			if (gameObject.name != "bowgunBig2" && gameObject.name != "bowGubB" && gameObject.name != "bowGubAL" && gameObject.name != "bowGubAR")
			{
				animation.Play("at");
				yield return new WaitForSeconds(0.6f);
				animation.Play("at2");
				GameObject bullet = (GameObject) Instantiate(Axe, hand.position, transform.rotation);
				bullet.transform.Rotate(0, 0, 0);
				bullet.rigidbody.AddForce(((bullet.transform.forward * 10000)));
				animation.Play("idle0");
				yield return new WaitForSeconds(0.1f);
				GameObject bullet2 = (GameObject) Instantiate(Axe, hand.position, transform.rotation);
				bullet2.transform.Rotate(0, -10, 0);
				bullet2.rigidbody.AddForce(((bullet2.transform.forward * 10000)));
				GameObject bullet3 = (GameObject) Instantiate(Axe, hand.position, transform.rotation);
				bullet3.transform.Rotate(0, 10, 0);
				bullet3.rigidbody.AddForce(((bullet3.transform.forward * 10000)));
			}
			GameObject bullet10;
			if (gameObject.name == "bowGubB")
			{
				animation.Play("at");
				yield return new WaitForSeconds(0.6f);
				animation.Play("at2");
				bullet10 = (GameObject) Instantiate(Axe, hand.position, transform.rotation);
				bullet10.transform.Rotate(0, 0, 0);
				bullet10.rigidbody.AddForce(((bullet10.transform.forward * 10000)));
				animation.Play("idle0");
				yield return new WaitForSeconds(0.1f);
			}
			if ((gameObject.name == "bowGubAL" || gameObject.name == "bowGubAR"))
			{
				animation.Play("at");
				yield return new WaitForSeconds(0.6f);
				animation.Play("at2");
				bullet10 = (GameObject) Instantiate(Axe, hand.position, transform.rotation);
				bullet10.transform.Rotate(0, 0, 0);
				bullet10.rigidbody.AddForce(((bullet10.transform.forward * 10000)));
				animation.Play("idle0");
				yield return new WaitForSeconds(0.3f);
				bullet10 = (GameObject) Instantiate(Axe, hand.position, transform.rotation);
				bullet10.rigidbody.AddForce(((bullet10.transform.forward * 10000)));
			}
			// Fires only once bombwood.mm is 1. It releases five axes rotated -30 degrees about x,
			// at yaw 0, then plus and minus 6, then plus and minus 15, in three waves 0.1 s apart.
			if (bombwood.mm == 1 && gameObject.name == "bowgunBig2")
			{
				animation.Play("at");
				yield return new WaitForSeconds(0.6f);
				animation.Play("at2");
				GameObject bullet9 = (GameObject) Instantiate(Axe, hand.position, transform.rotation);
				bullet9.transform.Rotate(-30, 0, 0);
				bullet9.rigidbody.AddForce(((bullet9.transform.forward * 10000)));
				animation.Play("idle0");
				yield return new WaitForSeconds(0.1f);
				GameObject bullet7 = (GameObject) Instantiate(Axe, hand.position, transform.rotation);
				bullet7.transform.Rotate(-30, -6, 0);
				bullet7.rigidbody.AddForce(((bullet7.transform.forward * 10000)));
				GameObject bullet6 = (GameObject) Instantiate(Axe, hand.position, transform.rotation);
				bullet6.transform.Rotate(-30, 6, 0);
				bullet6.rigidbody.AddForce(((bullet6.transform.forward * 10000)));
				yield return new WaitForSeconds(0.1f);
				GameObject bullet4 = (GameObject) Instantiate(Axe, hand.position, transform.rotation);
				bullet4.transform.Rotate(-30, -15, 0);
				bullet4.rigidbody.AddForce(((bullet4.transform.forward * 10000)));
				GameObject bullet5 = (GameObject) Instantiate(Axe, hand.position, transform.rotation);
				bullet5.transform.Rotate(-30, 15, 0);
				bullet5.rigidbody.AddForce(((bullet5.transform.forward * 10000)));
			}
			// After a two second pause, if nextFire is still in the future, the timer is pushed
			// back again and the idle animation resumes.
			yield return new WaitForSeconds(2);
			if (Time.time < nextFire)
			{
				nextFire = Time.time + fireRate;
				animation.CrossFade("idle");
			}
		}
	}
	public virtual void CheckStatus()
	{
		// Attack applies only when z is below -0.5; for example z = -2 attacks and z = 0.3 idles.
		// Health below 1 then overrides both with Die.
		if ((transform.position.z >= -0.5f || transform.position.z >= 0))
		{
			status = EnemyBowAIStatus.Idle;
		}
		else
		{
			status = EnemyBowAIStatus.Attack;
		}
		
		if (health < 1)
		{
			status = EnemyBowAIStatus.Die;
		}
	}
	public virtual void Update()
	{
		int health;
		health = this.health;
		
		if (health <= 0)
		{
			health = 0;
		}
		CheckStatus();
		switch (status)
		{
			case EnemyBowAIStatus.Idle:
			{
				Idle();
				break;
			}
			case EnemyBowAIStatus.Attack:
			{
				StartCoroutine_Auto(Attack());
				break;
			}
			case EnemyBowAIStatus.Die:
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
			Instantiate(explosion, transform.position, transform.rotation);
			Instantiate(explosionSound, transform.position, transform.rotation);
		}
		if (col.gameObject.tag == "BomeBullet")
		{
			// A bomb bullet deals 10 damage and is destroyed on contact, so with the default
			// health of 3 one hit kills.
			health -= 10;
			Destroy(col.gameObject);
		}
		if (col.gameObject.tag == "beam")
		{
			health -= 26;
		}
		if (col.gameObject.tag == "player")
		{
			GameObject.FindWithTag("player").GetComponent<controlGun>().restime();
		}
		if (health < 1 && col.gameObject.tag != "player")
		{
			GameObject.FindWithTag("player").GetComponent<controlGun>().timekillcount();
			controlGun.combo++;
		}
		// This check uses health < 1, so reaching exactly 0 counts as a kill here.
		if (health < 1)
		{
			collider.enabled = false;
 			Instantiate(explosiondead, transform.position, transform.rotation);
			Instantiate(explosionSound, transform.position, transform.rotation);
			if (col.gameObject.tag == "player")
			{
				GameController.score += points = 0;
				starQ = -5;
			}
			starQ += 3;
			if ((UnityEngine.Random.Range(0, 3) == 0 && starQ >= 1))
			{
				dropQuest();
			}
			GameController.score += points;
			GameController.deadEnemy++;
			GameController.numLastBomb++;
			GameObject.FindWithTag("end").GetComponent<GameController>().hpdownA();
			// The 0.4 s delay keeps Update running, so CheckStatus sees health below 1 and Die
			// plays the dead animation and sets its flags before removal.
			Destroy(this.gameObject, 0.4f);
		}
	}
	public virtual void dropQuest()
	{
		// Random.Range(0, 1) with int bounds always returns 0, so only Item[0] is dropped, placed
		// at a fixed height rather than the enemy's own y.
		int index = UnityEngine.Random.Range(0, 1);
		
		Instantiate(Item[index], new Vector3(transform.position.x, 0.152819f, transform.position.z), transform.rotation);
	}
}
