/*
 * Controls an enemy that, after its jump, faces the player and throws Axe projectiles from its
 * hand while its z is below -0.5, idling otherwise. Awake starts the jump only for spawns at y 0.6
 * or lower, and jump sets unlockidle 0.5 s later, which gates everything in Update. Update starts
 * at every frame in range, and the nextFire timestamp lets one coroutine per cycle throw.
 * OnTriggerEnter applies damage by tag and, when health falls below zero, scores, updates shared
 * counters and destroys the object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class enemyIceItemCollision : MonoBehaviour
{
	public GameObject explosion;
	
	public GameObject Axe;
	
	public float nextFire = 5.0f;
	
	private GameObject target;
	
	private float machineFreq;
	
	private float lastShot;
	
	public float fireRate = 1.0f;
	
	public GameObject explosionSound;
	
	public int points;
	
	public GameObject pointsGui;
	
	public int health = 3;
	
	public int unlockidle;
	
	public GameObject[] Item;
	
	private int starQ;
	
	public float standbyAt = -1.5f;
	
	public Transform hand;
	
	public virtual void idle()
	{
		this.animation.Play("idle");
	}
	
	public virtual IEnumerator jump()
	{
		this.animation.Play("jump");
		yield return new WaitForSeconds(0.5f);
		this.unlockidle = 1;
	}
	
	public virtual void Awake()
	{
		this.unlockidle = 0;
		if (this.transform.position.y <= 0.6f)
		{
			this.StartCoroutine(this.jump());
		}
		this.starQ = 0;
	}
	
	public virtual IEnumerator at()
	{
		this.target = GameObject.FindWithTag("player");
		this.transform.LookAt(this.target.transform);
		// nextFire starts at 5, so nothing is thrown before 5 s of game time; setting it at once
		// makes coroutines started in the next frames skip.
		if (Time.time > this.nextFire)
		{
			this.nextFire = Time.time + this.fireRate;
			this.animation.Play("at");
			yield return new WaitForSeconds(0.5f);
			GameObject bullet10 = (GameObject)Instantiate(this.Axe, this.hand.position, this.transform.rotation);
			// The axe spawns with this enemy's rotation, so the 10000 force pushes along its
			// facing.
			bullet10.rigidbody.AddForce(bullet10.transform.forward * 10000);
			yield return new WaitForSeconds(0.1f);
			// Throws come about 1.6 s apart: the cycle sets nextFire to t + 1, throws at t + 0.5,
			// and at t + 0.6 pushes nextFire to t + 1.6.
			if (Time.time < this.nextFire)
			{
				this.nextFire = Time.time + this.fireRate;
				this.animation.CrossFadeQueued("idle");
			}
		}
	}
	
	public virtual void Update()
	{
		if (this.unlockidle == 1)
		{
			if (this.transform.position.z < -0.5f && this.transform.position.z < 0)
			{
				this.StartCoroutine(this.at());
			}
			else
			{
				this.idle();
			}
		}
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		// A kill turns the collider off, so later triggers of the same step count nothing.
		if (!this.collider.enabled) return;
		// Damage counts only while z is above -10; a MachineBullet is not destroyed here.
		if (this.transform.position.z > -10)
		{
			if (col.gameObject.tag == "MachineBullet")
			{
				this.health--;
			}
			if (col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss")
			{
				this.health -= 99;
				Instantiate(this.explosion, this.transform.position, this.transform.rotation);
				Instantiate(this.explosionSound, this.transform.position, this.transform.rotation);
			}
			if (col.gameObject.tag == "BomeBullet" || col.gameObject.tag == "radiusBome")
			{
				this.health -= 10;
				Instantiate(this.explosion, this.transform.position, this.transform.rotation);
				Instantiate(this.explosionSound, this.transform.position, this.transform.rotation);
			}
			if (col.gameObject.tag == "beam")
			{
				this.health -= 20;
			}
		}
		if (col.gameObject.tag == "player")
		{
			GameObject.FindWithTag("player").GetComponent<controlGun>().restime();
		}
		if (this.health < 0 && col.gameObject.tag != "player")
		{
			GameObject.FindWithTag("player").GetComponent<controlGun>().timekillcount();
			controlGun.combo++;
		}
		// Death needs health below zero, so 3 health takes four MachineBullets, while one bomb,
		// beam, player or BeamBoss hit is enough.
		if (this.health < 0)
		{
			this.collider.enabled = false;
			Instantiate(this.explosion, this.transform.position, this.transform.rotation);
			Instantiate(this.explosionSound, this.transform.position, this.transform.rotation);
			if (col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss")
			{
				GameController.score += this.points = 0;
				this.starQ = -5;
			}
			this.starQ += 3;
			if (Random.Range(0, 3) == 0)
			{
				if (this.starQ >= 1)
				{
					this.dropQuest();
				}
			}
			GameController.score += this.points;
			GameController.deadEnemy++;
			GameController.numLastBomb++;
			iceCreatemon.tatolicemon--;
			this.unlockidle--;
			Destroy(this.gameObject);
		}
	}
	
	public virtual void dropQuest()
	{
		int Item = UnityEngine.Random.Range(0, 6);
		Instantiate(this.Item[Item], this.transform.position, this.transform.rotation);
	}
	
	public enemyIceItemCollision()
	{
		this.nextFire = 5;
		this.fireRate = 1;
		this.health = 3;
		this.standbyAt = -1.5f;
	}
	
	public virtual void OnCollisionExit(Collision collisionInfo)
	{
	}
}
