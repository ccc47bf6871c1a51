/// <summary>
/// Drives an enemy that turns every frame to face the object tagged "player" and picks idle, attack
/// or death from its z position and health. Update calls CheckStatus to set the status field, then
/// acts on it, starting a new Attack coroutine on every frame the enemy is in range; the nextFire
/// timestamp lets only one of those coroutines throw. OnTriggerEnter counts machine-gun hits. Once
/// health is below zero, it spawns the explosion, updates the static GameController counters and
/// destroys the object a second later.
/// </summary>
[System.Serializable]
public class enemy3_2Collision : UnityEngine.MonoBehaviour
{
	private EnemyVAIStatus status;
	public float attackDistance;
	public UnityEngine.GameObject explosion;
	public UnityEngine.GameObject explosionSound;
	public int points;
	public UnityEngine.GameObject pointsGui;
	public int health;
	public UnityEngine.GameObject[] Item;
	public UnityEngine.GameObject Axe;
	private int starQ;
	private float machineFreq;
	private float lastShot;
	public UnityEngine.Transform hand;
	public UnityEngine.GameObject target;
	public bool dieboolean;
	public float fireRate;
	private float nextFire;
	public enemy3_2Collision()
	{
		this.status = EnemyVAIStatus.Idle;
		this.health = 3;
	}
	public virtual void Awake()
	{
	}
	public virtual void Idle()
	{
		this.animation.CrossFade("idle");
	}
	public virtual void Die()
	{
		this.animation.CrossFade("dead");
	}
	public virtual System.Collections.IEnumerator Attack()
	{
		if (UnityEngine.Time.time > this.nextFire)
		{
			this.nextFire = (UnityEngine.Time.time + this.fireRate);
			this.animation.Play("at");
			// The axe appears 0.39 s after the swing starts, at the hand transform, with the
			// enemy's facing.
			yield return new UnityEngine.WaitForSeconds(0.39f);
			UnityEngine.GameObject clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.Axe, this.hand.position, this.transform.rotation);
			// Example with fireRate 2: a volley at time 10 sets nextFire to 12. At 10.39 this test
			// passes, so nextFire moves to 12.39 and the at2 and idle clips are queued after at.
			if (UnityEngine.Time.time < this.nextFire)
			{
				this.nextFire = (UnityEngine.Time.time + this.fireRate);
				this.animation.CrossFadeQueued("at2");
				this.animation.CrossFadeQueued("idle");
			}
		}
	}
	public virtual void CheckStatus()
	{
		if (this.transform.position.z > -5 && this.transform.position.z < 0)
		{
			this.status = EnemyVAIStatus.Attack;
		}
		else
		{
			this.status = EnemyVAIStatus.Idle;
		}
		// Health starts at 3 and each hit takes one, so the fourth hit, which leaves health at -1,
		// is the one that sets Die.
		if (this.health < 0)
		{
			this.collider.enabled = false;
			this.status = EnemyVAIStatus.Die;
		}
	}
	public virtual void Update()
	{
		this.target = UnityEngine.GameObject.FindWithTag("player");
		this.transform.LookAt(this.target.transform);
		this.CheckStatus();
		EnemyVAIStatus current = this.status;
		if (current == EnemyVAIStatus.Idle)
		{
			this.Idle();
		}
		else
		{
			if (current == EnemyVAIStatus.Attack)
			{
				this.StartCoroutine_Auto(this.Attack());
			}
			else
			{
				if (current == EnemyVAIStatus.Die)
				{
					this.Die();
				}
			}
		}
	}
	public virtual void OnTriggerEnter(UnityEngine.Collider col)
	{
		if (col.gameObject.tag == "MachineBullet")
		{
			this.health--;
		}
		if (this.health < 0)
		{
			UnityEngine.Object.Instantiate(this.explosion, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Instantiate(this.explosionSound, this.transform.position, this.transform.rotation);
			// If the trigger that arrives while health is below zero is the player, points is
			// zeroed, so both this line and the award below add nothing.
			if (col.gameObject.tag == "player")
			{
				GameController.score += (this.points = 0);
				this.starQ = -5;
			}
			starQ += 3;
			GameController.score += this.points;
			GameController.deadEnemy++;
			GameController.numLastBomb++;
			GameController.totalEnemies--;
			UnityEngine.Object.Destroy(this.gameObject, 1f);
		}
	}
	public virtual void Main()
	{
	}
}
