/// <summary>
/// Runs an enemy that alternates between throwing volleys and hiding. The CheckStatus and Attack
/// coroutines write the status field, and Update reads it. Every frame, Update clamps x, faces the
/// player, starts a new CheckStatus coroutine and acts on the current status, starting an Attack
/// coroutine while attacking. The attack counter links the two: a finished volley raises it to 1,
/// which makes CheckStatus switch to Hide and reset the counter 5 s later. OnTriggerEnter applies
/// damage by collider tag. Once health falls below 1, it pays out score and money, may drop an item
/// and destroys the object.
/// </summary>
[System.Serializable]
public class enemy4Collision : UnityEngine.MonoBehaviour
{
	private EnemyAIStatus1 status;
	public float attackDistance;
	public UnityEngine.GameObject explosion;
	public UnityEngine.GameObject hit;
	public UnityEngine.GameObject hitbeam;
	public UnityEngine.GameObject explosionSound;
	public int points;
	public UnityEngine.GameObject pointsGui;
	public int health;
	public int shell;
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
	private float nextFire;
	public UnityEngine.GameObject born;
	public enemy4Collision()
	{
		this.status = EnemyAIStatus1.Idle;
		this.health = 3;
		this.fireRate = 2f;
		this.nextFire = 1f;
	}
	public virtual void Start()
	{
		// Range(0, 3) on ints yields 0, 1 or 2, so the born object appears at the hand in about
		// one spawn in three.
		if (UnityEngine.Random.Range(0, 3) == 1)
		{
			UnityEngine.Object.Instantiate(this.born, this.hand.position, this.transform.rotation);
		}
	}
	public virtual void Awake()
	{
		this.attack = 0;
		this.machineFreq = 3f;
	}
	public virtual void Idle()
	{
		this.animation.CrossFade("idle");
	}
	public virtual void Hide()
	{
		this.animation.CrossFade("hide");
	}
	public virtual void Die()
	{
		this.animation.Stop("hide");
		this.animation.Stop("idle");
		this.animation.Play("dead");
	}
	public virtual System.Collections.IEnumerator Attack()
	{
		if (this.health < 0)
		{
			this.status = EnemyAIStatus1.Die;
		}
		this.randomRange = UnityEngine.Random.Range(-0.8f, 0.8f);
		// Attack is started on every frame in the Attack state. Only a call that finds the
		// cooldown expired throws; the others take the else branch.
		if (UnityEngine.Time.time > this.nextFire)
		{
			this.collider.enabled = true;
			this.nextFire = (UnityEngine.Time.time + this.fireRate);
			this.animation.Play("at");
			yield return new UnityEngine.WaitForSeconds(0.5f);
			UnityEngine.Object.Instantiate(this.Axe, this.hand.position, this.transform.rotation);
			yield return new UnityEngine.WaitForSeconds(0.7f);
			UnityEngine.Object.Instantiate(this.Axe, this.hand2.position, this.transform.rotation);
			yield return new UnityEngine.WaitForSeconds(0.6f);
			// With the constructor's fireRate of 2, a volley lasts 1.8 s, so the counter is raised
			// before the cooldown lets the next volley start.
			attack += 1;
		}
		else
		{
			this.animation.CrossFadeQueued("hide");
			UnityEngine.Vector3 position = this.transform.position;
			// Calls made within the cooldown pin the height to this fixed y while the hide clip is
			// queued.
			position.y = 0.132405f;
			this.transform.position = position;
		}
	}
	public virtual System.Collections.IEnumerator CheckStatus()
	{
		if (this.transform.position.z > -2.8f && this.health > 0 && this.attack < 1)
		{
			this.status = EnemyAIStatus1.Attack;
			// The status is already set; this wait only delays this call's final health check by 5
			// s.
			yield return new UnityEngine.WaitForSeconds(5f);
		}
		else
		{
			if (this.attack == 1)
			{
				this.status = EnemyAIStatus1.Hide;
				if (this.health > 0)
				{
					// While attack stays 1, each frame's call moves the enemy again and starts its
					// own 5 s wait; the first wait to end sets attack back to 0.
					this.transform.position = new UnityEngine.Vector3(UnityEngine.Mathf.PingPong(UnityEngine.Time.time, this.randomRange), this.transform.position.y, UnityEngine.Mathf.PingPong(UnityEngine.Time.time, -1.5f));
				}
				yield return new UnityEngine.WaitForSeconds(5);
				this.attack = 0;
			}
		}
		// Calls that take neither branch reach this check at once; calls that take a branch reach
		// it only after their 5 s wait.
		if (this.health <= 0)
		{
			this.health = 0;
			this.status = EnemyAIStatus1.Die;
		}
	}
	public virtual void Update()
	{
		if (this.health <= 0)
		{
			this.health = 0;
		}
		UnityEngine.Vector3 position = this.transform.position;
		// x is held within -1 to 0.9, which also bounds the PingPong moves that CheckStatus makes.
		position.x = UnityEngine.Mathf.Clamp(this.transform.position.x, -1f, 0.9f);
		this.transform.position = position;
		this.target = UnityEngine.GameObject.FindWithTag("player");
		this.transform.LookAt(this.target.transform);
		this.StartCoroutine_Auto(this.CheckStatus());
		EnemyAIStatus1 current = this.status;
		if (current == EnemyAIStatus1.Idle)
		{
			this.Idle();
		}
		else
		{
			if (current == EnemyAIStatus1.Attack)
			{
				this.StartCoroutine_Auto(this.Attack());
			}
			else
			{
				if (current == EnemyAIStatus1.Die)
				{
					this.Die();
				}
				else
				{
					if (current == EnemyAIStatus1.Hide)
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
			// Contact with the player costs 99 health, enough to take the starting 3 below 1 at
			// once.
			this.health -= 99;
			UnityEngine.GameObject.FindWithTag("player").GetComponent<controlGun>().restime();
			UnityEngine.Object.Instantiate(this.explosion, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Instantiate(this.explosionSound, this.transform.position, this.transform.rotation);
		}
		if (col.gameObject.tag == "BomeBullet")
		{
			this.health -= 15;
			UnityEngine.Object.Instantiate(this.explosion, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Instantiate(this.explosionSound, this.transform.position, this.transform.rotation);
		}
		if (col.gameObject.tag == "beam")
		{
			this.health -= 5;
		}
		// Kills by anything other than the player count toward the player's kill timer and combo.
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
			this.collider.enabled = false;
			// Player and bomb kills already spawned one explosion above, so they get a second one
			// here.
			UnityEngine.Object.Instantiate(this.explosion, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Instantiate(this.explosionSound, this.transform.position, this.transform.rotation);
			if (col.gameObject.tag == "player")
			{
				// Zeroing points and shell makes the awards below add nothing for a kill by player
				// contact. starQ then ends at -2, so no item drops.
				GameController.score += (this.points = 0);
				GameController.money += (this.shell = 0);
				this.starQ = -5;
			}
			starQ += 3;
			// Example for other kills: starQ goes from 0 to 3, and a roll of 0 out of 0..2, about
			// one chance in three, drops an item.
			if (UnityEngine.Random.Range(0, 3) == 0)
			{
				if (starQ >= 1)
				{
					this.dropQuest();
				}
			}
			GameController.score += this.points;
			GameController.totalEnemies--;
			GameController.money += this.shell;
			GameController.deadEnemy++;
			GameController.numLastBomb++;
			// Destruction is delayed by 1 s. The collider is already disabled, so no further
			// trigger reaches this method in that time.
			UnityEngine.Object.Destroy(this.gameObject, 1f);
		}
	}
	public virtual void dropQuest()
	{
		// Item must hold at least three entries, since the index is 0, 1 or 2.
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
