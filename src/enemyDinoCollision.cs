/*
 * Drives a melee enemy that walks along its own forward axis inside a clamped x band and lunges
 * once its z is between -0.6 and 0. Update moves it and starts at; at and mmaT share the mma flag,
 * which stops forward motion for about 4.1 s per lunge. OnTriggerEnter takes health off by tag
 * and, once health drops below zero, pays out score, counters and a possible item drop, then
 * destroys the object. Only a spawn at y 0.6 or lower sets unlockidle, so higher spawns never face
 * the player, lunge or run Update's health check.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class enemyDinoCollision : MonoBehaviour
{
	public GameObject explosion;
	public GameObject Axe;
	public float nextFire = 5.0f;
	public virtual void idle()
	{
		this.animation.Play("idle");
	}

	
	public virtual void jump()
	{
		this.unlockidle = 1;
	}

	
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
	
	[System.NonSerialized]
	public static int damage;
	
	private int starQ;
	
	public float standbyAt = -1.5f;
	
	public Transform hand;
	
	public GameObject fxhand;
	
	public float speedpp;
	
	public int mma;
	
	/// <summary>
	/// Holds the "Swam" object that at shows during the bite and hides afterwards.
	/// </summary>
	GameObject fol;
	
	public virtual void Awake()
	{
		this.mma = 0;
		this.speedpp = 1.0f;
		this.unlockidle = 0;
		if (this.transform.position.y <= 0.6f)
		{
			this.jump();
		}
		this.starQ = 0;
	}
	
	public virtual IEnumerator at()
	{
		// While the bite shows, a lunge is already winding up; the calls Update makes in those
		// frames start no other.
		if (fol != null && fol.active) yield break;
		// FindWithTag returns null when nothing carries the tag or it is switched off, so the
		// "Swam" object is looked up at the first lunge and kept for the later ones.
		if (fol == null) fol = GameObject.FindWithTag("Swam");
		this.target = GameObject.FindWithTag("player");
		this.transform.LookAt(this.target.transform);
		this.animation.Play("at");
		fol.active = true;
		yield return new WaitForSeconds(0.6f);
		// mma 1 halts Update's forward step and blocks new lunges until mmaT clears it 3.5 s
		// later.
		this.mma = 1;
		if (this.mma == 1)
		{
			// speedpp is not set back to 1.0 here, so later approaches in Update run at 3.5 units
			// per second.
			this.speedpp = 3.5f;
			fol.active = false;
			this.animation.Stop("idle");
			this.animation.Stop("at");
			this.animation.Play("idle");
			this.transform.Translate(0.0f, 0.0f, -this.speedpp * Time.deltaTime, Space.Self);
			yield return new WaitForSeconds(3.5f);
			this.mmaT();
		}
	}
	
	public virtual void mmaT()
	{
		this.mma = 0;
	}
	
	public virtual void Update()
	{
		// Keeps x within -1.382253 to 1.336591; an x of 2.0, for example, becomes 1.336591.
		float clampedX = Mathf.Clamp(this.transform.position.x, -1.382253f, 1.336591f);
		Vector3 position = this.transform.position;
		position.x = clampedX;
		this.transform.position = position;
		if (this.transform.position.z < 0)
		{
			if (this.mma == 0)
			{
				this.transform.Translate(0.0f, 0.0f, this.speedpp * Time.deltaTime, Space.Self);
			}
		}
		if (this.unlockidle == 1)
		{
			if (this.transform.position.z > -3)
			{
				this.target = GameObject.FindWithTag("player");
				this.transform.LookAt(this.target.transform);
			}
			// The lunge window is z between -0.6 and 0. mma is only set after the 0.6 s wait, so
			// this check can pass on several frames; at() starts only the first.
			if (this.transform.position.z > -0.6f)
			{
				if (this.transform.position.z < 0)
				{
					if (this.mma == 0)
					{
						this.StartCoroutine(this.at());
					}
				}
			}
			if (this.health < 0)
			{
				this.collider.enabled = false;
				// Destroy takes effect at the end of the frame, so the explosion can still read
				// this transform.
				Destroy(this.gameObject);
				Instantiate(this.explosion, this.transform.position, this.transform.rotation);
				Instantiate(this.explosionSound, this.transform.position, this.transform.rotation);
			}
		}
		// Past z 0.5 the enemy is counted off totalEnemies and removed, with no score.
		if (this.transform.position.z > 0.5f)
		{
			GameController.totalEnemies--;
			Destroy(this.gameObject);
		}
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		// A MachineBullet costs 1 and is destroyed, player or BeamBoss costs 99, either bomb 20,
		// beam 20.
		if (col.gameObject.tag == "MachineBullet")
		{
			this.health--;
			Destroy(col.gameObject);
		}
		if (col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss")
		{
			this.health -= 99;
			Instantiate(this.explosion, this.transform.position, this.transform.rotation);
			Instantiate(this.explosionSound, this.transform.position, this.transform.rotation);
		}
		if (col.gameObject.tag == "BomeBullet" || col.gameObject.tag == "radiusBome")
		{
			this.health -= 20;
			Instantiate(this.explosion, this.transform.position, this.transform.rotation);
			Instantiate(this.explosionSound, this.transform.position, this.transform.rotation);
		}
		if (col.gameObject.tag == "beam")
		{
			this.health -= 20;
		}
		if (col.gameObject.tag == "enemy1")
		{
			// Integer Random.Range excludes the upper bound, so the sideways nudge is -deltaTime
			// or zero.
			this.transform.Translate(Random.Range(-1, 1) * Time.deltaTime, 0.0f, -1 * Time.deltaTime);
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
		// Death needs health below zero, so from 3 it takes four MachineBullets: 3, 2, 1, 0, -1.
		if (this.health < 0)
		{
			GameController.totalEnemies--;
			Instantiate(this.explosion, this.transform.position, this.transform.rotation);
			Instantiate(this.explosionSound, this.transform.position, this.transform.rotation);
			// Player or BeamBoss kills zero points, so the later score add gives nothing, and
			// starQ ends at -5 + 3 = -2, which fails the drop check.
			if (col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss")
			{
				GameController.score += this.points = 0;
				this.starQ = -5;
			}
			this.starQ += 3;
			// Range(0, 3) yields 0, 1 or 2, so one kill in three drops an item.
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
		// Indexes 0 to 5 are picked, so Item must hold at least six prefabs.
		int Item = UnityEngine.Random.Range(0, 6);
		Instantiate(this.Item[Item], this.transform.position, this.transform.rotation);
	}
	
	public virtual void OnCollisionStay(Collision col)
	{
		if (col.gameObject.tag == "enemy1")
		{
			this.transform.Translate(0.0f, 0.0f, -1 * Time.deltaTime);
		}
	}
	
	public virtual void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss")
		{
			Instantiate(this.fxhand, new Vector3(this.transform.position.x + 0.04944653f, this.transform.position.y + 0.02998641f, this.transform.position.z + 0.5f), this.transform.rotation);
			Instantiate(this.explosionSound, this.transform.position, this.transform.rotation);
		}
	}
	
	public enemyDinoCollision()
	{
		this.nextFire = 5;
		this.fireRate = 1;
		this.health = 3;
		this.standbyAt = -1.5f;
	}
}
