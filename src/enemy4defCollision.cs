/// <summary>
/// Runs an enemy that attacks from any position: it throws a pair of axes, then warps to a new spot
/// and hides for 5 s before attacking again. Update clamps x to -2..2, faces the player, starts a
/// CheckStatus coroutine each frame and acts on the status. The attack counter carries the end of a
/// volley into CheckStatus, where 1 triggers the warp and 2 holds the hide. OnTriggerEnter applies
/// damage by tag. On a kill, it awards score, may drop an item and destroys the object after 1 s.
/// </summary>
[System.Serializable]
public class enemy4defCollision : UnityEngine.MonoBehaviour
{
	private EnemyAIDef1Status1 status;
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
	public float machineFreq;
	private float lastShot;
	public UnityEngine.Transform hand;
	public UnityEngine.Transform hand2;
	public UnityEngine.GameObject target;
	public bool dieboolean;
	public float fireRate;
	private int attack;
	public float nextFire;
	public enemy4defCollision()
	{
		this.status = EnemyAIDef1Status1.Idle;
		// fireRate and nextFire are not set here, so they start at 0 unless values are set on the
		// component.
		this.health = 3;
	}
	public virtual void Awake()
	{
		this.attack = 0;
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
		this.animation.Stop("idle");
		this.animation.CrossFade("dead");
	}
	public virtual System.Collections.IEnumerator Attack()
	{
		this.randomRange = UnityEngine.Random.Range(-0.8f, 0.8f);
		if (UnityEngine.Time.time > this.nextFire)
		{
			this.collider.enabled = true;
			this.nextFire = (UnityEngine.Time.time + this.fireRate);
			// Each volley throws at 0.5 s and 1.2 s after the swing starts, and raises attack at
			// 2.2 s.
			this.animation.CrossFade("at");
			yield return new UnityEngine.WaitForSeconds(0.5f);
			UnityEngine.Object.Instantiate(this.Axe, this.hand.position, this.transform.rotation);
			yield return new UnityEngine.WaitForSeconds(0.7f);
			UnityEngine.Object.Instantiate(this.Axe, this.hand2.position, this.transform.rotation);
			yield return new UnityEngine.WaitForSeconds(1);
			UnityEngine.MonoBehaviour.print(string.Empty);
			attack += 1;
		}
		else
		{
			this.animation.CrossFadeQueued("hide");
			UnityEngine.Vector3 position = this.transform.position;
			// Frames inside the cooldown pin the height to this fixed y and queue the hide clip.
			position.y = 0.03830454f;
			this.transform.position = position;
		}
	}
	public virtual System.Collections.IEnumerator CheckStatus()
	{
		// There is no position test: whenever the enemy is alive and not in a hide, it attacks.
		if (this.health > 0 && this.attack < 1)
		{
			this.status = EnemyAIDef1Status1.Attack;
			yield return new UnityEngine.WaitForSeconds(5f);
		}
		else
		{
			if (this.attack == 1)
			{
				UnityEngine.MonoBehaviour.print("warp");
				this.status = EnemyAIDef1Status1.Hide;
				// Example: with randomRange 0.5, PingPong(0.5, 0.5) gives 0.5 for x, and Update's
				// clamp then keeps x within -2..2.
				this.transform.position = new UnityEngine.Vector3(UnityEngine.Mathf.PingPong(this.randomRange, this.randomRange), this.transform.position.y, UnityEngine.Mathf.PingPong(UnityEngine.Time.time, -2f));
				// 2 holds the hide, so the CheckStatus calls of the next frames neither warp nor wait.
				this.attack = 2;
				yield return new UnityEngine.WaitForSeconds(5);
				this.attack = 0;
			}
		}
		// Calls that take neither branch, such as those made during a hide or once health is 0,
		// reach this check at once.
		if (this.health <= 0)
		{
			this.health = 0;
			this.status = EnemyAIDef1Status1.Die;
		}
	}
	public virtual void Update()
	{
		UnityEngine.Vector3 position = this.transform.position;
		// x is kept within -2 to 2, which bounds where the warp can leave the enemy.
		position.x = UnityEngine.Mathf.Clamp(this.transform.position.x, -2f, 2f);
		this.transform.position = position;
		this.target = UnityEngine.GameObject.FindWithTag("player");
		this.transform.LookAt(this.target.transform);
		this.StartCoroutine_Auto(this.CheckStatus());
		EnemyAIDef1Status1 current = this.status;
		if (current == EnemyAIDef1Status1.Idle)
		{
			this.Idle();
		}
		else
		{
			if (current == EnemyAIDef1Status1.Attack)
			{
				this.StartCoroutine_Auto(this.Attack());
			}
			else
			{
				if (current == EnemyAIDef1Status1.Die)
				{
					this.Die();
				}
				else
				{
					if (current == EnemyAIDef1Status1.Hide)
					{
						this.Hide();
					}
				}
			}
		}
		// This second clamp stops a negative health from carrying into the next frame's checks.
		if (this.health <= 0)
		{
			this.health = 0;
		}
	}
	public virtual void OnTriggerEnter(UnityEngine.Collider col)
	{
		if (col.gameObject.tag == "enemy1")
		{
			// Touching another enemy nudges this one back by a small step each time the trigger
			// fires.
			this.transform.Translate(UnityEngine.Vector3.back * 0.1f * UnityEngine.Time.deltaTime);
		}
		if (col.gameObject.tag == "MachineBullet")
		{
			this.health--;
		}
		if (col.gameObject.tag == "player")
		{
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
			this.collider.enabled = false;
			UnityEngine.Object.Instantiate(this.explosion, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Instantiate(this.explosionSound, this.transform.position, this.transform.rotation);
			if (col.gameObject.tag == "player")
			{
				GameController.score += (this.points = 0);
				this.starQ = -5;
			}
			starQ += 3;
			// A roll of 0 out of 0..2 gives about a one-in-three drop chance, and only when starQ
			// shows the kill was not made by player contact.
			if (UnityEngine.Random.Range(0, 3) == 0)
			{
				if (starQ >= 1)
				{
					this.dropQuest();
				}
			}
			GameController.score += this.points;
			GameController.totalEnemies--;
			this.collider.isTrigger = true;
			GameController.deadEnemy++;
			GameController.numLastBomb++;
			// The collider was disabled above, so no trigger reaches this method during the 1 s
			// delay.
			UnityEngine.Object.Destroy(this.gameObject, 1f);
		}
	}
	public virtual void dropQuest()
	{
		int index = UnityEngine.Random.Range(0, 3);
		UnityEngine.Object.Instantiate(this.Item[index], this.transform.position, this.transform.rotation);
	}
	public virtual void Main()
	{
	}
}
