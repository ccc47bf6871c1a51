/// <summary>
/// Runs an enemy that throws two axes from a single hand while its z is below -2, then idles for 5
/// s before attacking again. It is driven by the same per-frame loop of CheckStatus and Update as
/// the other enemies, with the attack counter passing the end of a volley to CheckStatus. On death,
/// it also lowers enemyColeoBowCollision2Boss.Glive and calls hpdownA on the GameController of the
/// object tagged "end". It destroys itself at once and leaves totalEnemies unchanged. Die also
/// removes the object immediately instead of playing a clip.
/// </summary>
[System.Serializable]
public class enemy4Collisionshell : UnityEngine.MonoBehaviour
{
	private EnemyAIshellStatus1 status;
	public float attackDistance;
	public UnityEngine.GameObject explosion;
	public UnityEngine.GameObject hit;
	public UnityEngine.GameObject hitbeam;
	public UnityEngine.GameObject explosionSound;
	public int points;
	public UnityEngine.GameObject pointsGui;
	public int health;
	public UnityEngine.GameObject[] Item;
	public UnityEngine.GameObject Axe;
	private float randomRange;
	private int starQ;
	private float machineFreq;
	private float lastShot;
	public UnityEngine.Transform hand;
	public UnityEngine.Transform hand2;
	public UnityEngine.GameObject target;
	public bool dieboolean;
	public float fireRate;
	private int attack;
	public float nextFire;
	public enemy4Collisionshell()
	{
		this.status = EnemyAIshellStatus1.Idle;
		this.health = 3;
		this.nextFire = 1f;
	}
	public virtual void Awake()
	{
		this.attack = 0;
		this.machineFreq = 3f;
		// starQ starts each life at 0, so the drop check on death depends only on what caused the
		// kill.
		this.starQ = 0;
	}
	public virtual void Idle()
	{
		this.animation.CrossFade("idle0");
	}
	public virtual void Hide()
	{
		this.animation.CrossFade("idle");
	}
	public virtual void Die()
	{
		UnityEngine.Object.Destroy(this.gameObject);
	}
	public virtual System.Collections.IEnumerator Attack()
	{
		this.randomRange = UnityEngine.Random.Range(-0.8f, 0.8f);
		// nextFire starts at 1, so no throw comes before the first second of game time. Calls made
		// within the cooldown only queue the idle clip.
		if (UnityEngine.Time.time > this.nextFire)
		{
			this.nextFire = (UnityEngine.Time.time + this.fireRate);
			this.animation.CrossFade("idle0");
			yield return new UnityEngine.WaitForSeconds(0.5f);
			UnityEngine.Object.Instantiate(this.Axe, this.hand.position, this.transform.rotation);
			yield return new UnityEngine.WaitForSeconds(0.7f);
			// Both throws come from the same hand transform, 0.7 s apart.
			UnityEngine.Object.Instantiate(this.Axe, this.hand.position, this.transform.rotation);
			yield return new UnityEngine.WaitForSeconds(0.6f);
			attack += 1;
		}
		else
		{
			this.animation.CrossFadeQueued("idle");
		}
	}
	public virtual System.Collections.IEnumerator CheckStatus()
	{
		// The attack zone is z below -2. Outside it, with attack at 0, status keeps whatever value
		// it last held.
		if (this.transform.position.z < -2 && this.health > 0 && this.attack < 1)
		{
			this.status = EnemyAIshellStatus1.Attack;
			yield return new UnityEngine.WaitForSeconds(5f);
		}
		else
		{
			if (this.attack == 1)
			{
				this.status = EnemyAIshellStatus1.Hide;
				// 2 holds the hide, so the CheckStatus calls of the next frames start no other wait.
				this.attack = 2;
				yield return new UnityEngine.WaitForSeconds(5);
				// This is the wait started when attack became 1; it clears the hide after 5 s so
				// that the next frame inside the zone can attack again.
				this.attack = 0;
			}
			else
			{
				// Reached outside attack and during a hide; the Update clamp holds health at 0 or
				// above, so this check rarely sees a negative value.
				if (this.health < 0)
				{
					this.status = EnemyAIshellStatus1.Die;
				}
			}
		}
	}
	public virtual void Update()
	{
		if (this.health <= 0)
		{
			this.health = 0;
		}
		// x is held within -1 to 0.9 every frame.
		UnityEngine.Vector3 position = this.transform.position;
		position.x = UnityEngine.Mathf.Clamp(this.transform.position.x, -1f, 0.9f);
		this.transform.position = position;
		this.target = UnityEngine.GameObject.FindWithTag("player");
		this.transform.LookAt(this.target.transform);
		this.StartCoroutine_Auto(this.CheckStatus());
		EnemyAIshellStatus1 current = this.status;
		if (current == EnemyAIshellStatus1.Idle)
		{
			this.Idle();
		}
		else
		{
			if (current == EnemyAIshellStatus1.Attack)
			{
				this.StartCoroutine_Auto(this.Attack());
			}
			else
			{
				if (current == EnemyAIshellStatus1.Die)
				{
					this.Die();
				}
				else
				{
					if (current == EnemyAIshellStatus1.Hide)
					{
						this.Hide();
					}
				}
			}
		}
	}
	public virtual void OnTriggerEnter(UnityEngine.Collider col)
	{
		if (col.gameObject.tag == "enemy1")
		{
			this.transform.Translate(UnityEngine.Vector3.back * 0.5f * UnityEngine.Time.deltaTime);
		}
		if (col.gameObject.tag == "MachineBullet")
		{
			this.health--;
		}
		if (col.gameObject.tag == "player")
		{
			// Contact with the player costs 99 health; bombs below cost the same, so either one
			// takes the starting 3 health to well below 1 in one trigger.
			this.health -= 99;
			UnityEngine.Object.Instantiate(this.explosion, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Instantiate(this.explosionSound, this.transform.position, this.transform.rotation);
		}
		if (col.gameObject.tag == "BomeBullet")
		{
			this.health -= 99;
			UnityEngine.Object.Instantiate(this.explosion, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Instantiate(this.explosionSound, this.transform.position, this.transform.rotation);
		}
		if (col.gameObject.tag == "beam")
		{
			this.health -= 5;
		}
		// restime runs after the damage on every contact with the player, whether or not that
		// contact kills.
		if (col.gameObject.tag == "player")
		{
			UnityEngine.GameObject.FindWithTag("player").GetComponent<controlGun>().restime();
		}
		if (this.health < 1)
		{
			if (col.gameObject.tag != "player")
			{
				UnityEngine.GameObject.FindWithTag("player").GetComponent<controlGun>().timekillcount();
				controlGun.combo++;
			}
		}
		if (this.health < 1)
		{
			// The boss counter drops once for each kill that reaches this block.
			enemyColeoBowCollision2Boss.Glive--;
			this.collider.enabled = false;
			UnityEngine.Object.Instantiate(this.explosion, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Instantiate(this.explosionSound, this.transform.position, this.transform.rotation);
			if (col.gameObject.tag == "player")
			{
				GameController.score += (this.points = 0);
				this.starQ = -5;
			}
			starQ += 3;
			// Range(0, 2) gives 0 or 1, so kills not caused by the player drop an item about half
			// the time.
			if (UnityEngine.Random.Range(0, 2) == 1)
			{
				if (starQ >= 1)
				{
					this.dropQuest();
				}
			}
			GameController.score += this.points;
			UnityEngine.GameObject.FindWithTag("end").GetComponent<GameController>().hpdownA();
			this.collider.isTrigger = true;
			GameController.deadEnemy++;
			GameController.numLastBomb++;
			// Destroyed with no delay, unlike the 1 s delay used by the other enemies here.
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}
	public virtual void dropQuest()
	{
		int index = UnityEngine.Random.Range(0, 3);
		UnityEngine.Object.Instantiate(this.Item[index], this.transform.position, this.transform.rotation);
	}
	public virtual void OnCollisionExit(UnityEngine.Collision collisionInfo)
	{
		UnityEngine.MonoBehaviour.print("No longer in contact with " + collisionInfo.transform.name);
	}
	public virtual void Main()
	{
	}
}
