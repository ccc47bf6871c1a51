/*
 * Tracks the player's health, pickups and guard, applying damage from trigger and collision
 * contacts according to the other object's tag. Health is a static float that other scripts can
 * read. Each Update caps it at 35 and copies it into hpNum on a 0–183 scale. Hits and poison lower
 * it, and once it falls below 1, Update or OnTriggerEnter spawns the explosion effects, sets
 * GameController.gameOver and destroys the player after 0.2 seconds. Pickup methods add stars,
 * money or health, and guardIn together with Gruade spawns a guard only while OpenGuard is true.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class playerCollision : MonoBehaviour
{

	public GameObject explosion;

	public GameObject explosionSound;

	public GameObject damageSound;

	[System.NonSerialized]
	public static int star;

	public int coin;

	[System.NonSerialized]
	public static int ammoBombgun;

	[System.NonSerialized]
	public static float health;

	float spawnTime;
	/// <summary>
	/// Integer copy of health, refreshed each Update; its starting value of 35 seeds health in
	/// Awake.
	/// </summary>
	int hp = 35;

	/// <summary>
	/// Seconds after Awake during which enemy1 triggers deal no damage.
	/// </summary>
	public float invinceDeley;

	[System.NonSerialized]
	public static int hpNum;


	public GameObject guard;

	public Transform rootparent;

	[System.NonSerialized]
	public static bool OpenGuard;

	public GameObject ItemHp;

	[System.NonSerialized]
	public static int Ggd;

	public bool hpdrop = false;

	/// <summary>
	/// Seconds of poison left; each poison hit adds 5 and Update counts it down.
	/// </summary>
	public float posionTimer = 0;

	public GameObject posion;
	GameObject character;

	/// <summary>
	/// Static fields outlive this component, so Awake resets them before each new player life.
	/// </summary>
	public virtual void Awake()
	{
		Ggd = 0;
		hpdrop = false;
		OpenGuard = true;
		new Reset();
		spawnTime = Time.time;

		health = hp;

		ammoBombgun = 0;
	}

	public virtual void Start()
	{
		star = 0;
	}

	public virtual void poison()
	{
		// A hit while already poisoned extends the poison rather than restarting it: 3 seconds
		// left plus 5 gives 8.
		posionTimer += 5;
		hpdrop = true;
		if (hpdrop)
		{
			var clone = (GameObject)Instantiate(posion, new Vector3(transform.position.x, transform.position.y + 0.4818901f, transform.position.z), transform.rotation);
			clone.transform.parent = this.gameObject.transform;
		}
	}

	public virtual void Update()
	{ 
		// Looked up every frame; the trigger and collision handlers tint the renderer of the
		// object found here.
		character = GameObject.FindWithTag("cr");
		if (hpdrop)
		{
			posionTimer -= 1 * Time.deltaTime;
			// Health drains by 0.2 per second only while more than 1 second remains, so a single
			// 5-second dose costs about 0.8 health.
			if (posionTimer > 1)

				health -= 0.2f * Time.deltaTime;
			if (posionTimer < 0)
				hpdrop = false;
		}
		animation.CrossFade("idle");
		hp = (int)health;
		// Heals from Hp and HpFull can push health above 35 until this cap runs.
		if (health >= 35)
			health = 35;
		// Scales health to a 183-wide range: 35 gives 183 and 17.5 gives 91.
		hpNum = (int)(183 * health / 35);
		// Poison and collision hits lower health outside the triggers, so death is checked here too.
		if (health < 1 && !GameController.gameOver)
		{
			// The camera is unparented first, so destroying the player, which also destroys its
			// children, does not remove the main camera.
			Camera.main.transform.parent = null;
			Instantiate(explosion, this.transform.position, this.transform.rotation); Instantiate(explosionSound, transform.position, transform.rotation); GameController.gameOver = true; Destroy(gameObject, 0.2f);
		}
	}

	public virtual void OnGUI()
	{
	}

	public virtual void itemQuest()
	{
		star++;
	}

	public virtual void itemcoin()
	{
		GameController.money++;
	}

	public virtual void Hp()
	{
		// The heal effect is parented so it follows the player; any health above 35 is trimmed in
		// the next Update.
		var clone = (GameObject)Instantiate(ItemHp, this.transform.position, this.transform.rotation);
		clone.transform.parent = this.gameObject.transform;
		health += 10;
	}

	public virtual void HpFull()
	{
		var clone = (GameObject)Instantiate(ItemHp, this.transform.position, this.transform.rotation);
		clone.transform.parent = this.gameObject.transform;
		health += 20;
	}

	public virtual IEnumerator OnTriggerEnter(Collider col)
	{
		if (!GameController.gameOver)
		{
			// Only the tags in this list tint the model red; any other tag, including damaging
			// ones checked below, resets it to white.
			if ((col.gameObject.tag == "EnemyMachineBullet") || (col.gameObject.tag == "woodcut") || (col.gameObject.tag == "icegp") || (col.gameObject.tag == "BeamBoss") || (col.gameObject.tag == "krakan") || (col.gameObject.tag == "BomeRay") || (col.gameObject.tag == "lion") || (col.gameObject.tag == "enemy2") || (col.gameObject.tag == "Swam") || (col.gameObject.tag == "enemy1") || (col.gameObject.tag == "anglebeam"))
			{
				character.renderer.material.color = new Color(0.8f, 0.2f, 0.2f, 1);
			}
			else
				character.renderer.material.color = Color.white;
			if ((col.gameObject.tag == "EnemyMachineBullet") || (col.gameObject.tag == "woodcut"))
			{
				health -= 1;
				Destroy(col.gameObject);
				Instantiate(damageSound, transform.position, transform.rotation);
			}
			if ((col.gameObject.tag == "icegp") || (col.gameObject.tag == "lion"))
			{
				health -= 2;
				Instantiate(damageSound, transform.position, transform.rotation);
			}
			// An enemy1 contact inside the grace period is ignored and the enemy is not destroyed;
			// with invinceDeley at 3, a hit 2 seconds after Awake does nothing.
			if (col.gameObject.tag == "enemy1" && (Time.time > (spawnTime + invinceDeley)))
			{
				health -= 1;
				Destroy(col.gameObject);
				Instantiate(damageSound, transform.position, transform.rotation);
			}
			if (col.gameObject.tag == "BeamBossDug")
			{
				health -= 2;
				Instantiate(damageSound, transform.position, transform.rotation);
			}
			if (((col.gameObject.tag == "Swam") || (col.gameObject.tag == "enemy2")) || (col.gameObject.tag == "anglebeam"))
			{
				health -= 1.5f;
				Instantiate(damageSound, transform.position, transform.rotation);
			}
			if (col.gameObject.tag == "poisonSwom")
			{
				poison();
				Instantiate(damageSound, transform.position, transform.rotation);
			}
			if (col.gameObject.tag == "eater")
			{
				health -= 2;
				Instantiate(damageSound, transform.position, transform.rotation);
			}
			if (col.gameObject.tag == "sharkeat")
			{
				// Disabling the collider blocks further triggers for one second; because the
				// coroutine waits here, the death check below runs only after that second.
				health -= 4;
				collider.enabled = false;
				Instantiate(explosionSound, transform.position, transform.rotation);
				yield return new WaitForSeconds(1);
				collider.enabled = true;
			}
			if (col.gameObject.tag == "BeamBoss")
			{
				health -= 0.1f;
				Instantiate(damageSound, transform.position, transform.rotation);
			}
			if (col.gameObject.tag == "krakan")
			{
				health -= 1;
				collider.enabled = false;
				Instantiate(damageSound, transform.position, transform.rotation);
				yield return new WaitForSeconds(1);
				collider.enabled = true;
			}
			if (col.gameObject.tag == "BomeRay")
			{
				health -= 3;
				Instantiate(damageSound, transform.position, transform.rotation);
			}
		}
		// Death is checked when a trigger fires and, for poison and collision hits, in Update.
		if (health < 1)
		{
			Camera.main.transform.parent = null;
			Instantiate(explosion, this.transform.position, this.transform.rotation); Instantiate(explosionSound, transform.position, transform.rotation); GameController.gameOver = true; Destroy(gameObject, 0.2f);
		}
	}

	/// <summary>
	/// Plays the death effects without destroying the player or setting gameOver.
	/// </summary>
	public virtual void end()
	{
		Instantiate(explosion, this.transform.position, this.transform.rotation); Instantiate(explosionSound, transform.position, transform.rotation);
	}

	public virtual void Gruade()
	{
		// Spawning clears Ggd and sets OpenGuard to false, so later pickups cannot spawn a second
		// guard until OpenGuard is true again.
		if (Ggd == 1)
		{
			OpenGuard = false;
			Ggd = 0;
			// The guard is placed below the player's pivot and parented so it moves with the
			// player.
			var clone = (GameObject)Instantiate(guard, new Vector3(transform.position.x, transform.position.y - 0.4818901f, transform.position.z), transform.rotation);
			clone.transform.parent = this.gameObject.transform;
		}
	}

	/// <summary>
	/// Ggd is raised only while no shield is up, so a second pickup while the shield is up
	/// refreshes its timer without spawning another guard.
	/// </summary>
	public virtual void guardIn()
	{
		GuardCollision.timeguard = 10;
		if (OpenGuard) Ggd++;
		Gruade();
		// Gruade has already reset Ggd when it spawned a guard; the clamp keeps Ggd at 0 or 1 in
		// any case.
		Ggd = Mathf.Clamp(Ggd, 0, 1);
	}

	/// <summary>
	/// Collision hits do not check the game-over flag; Update runs the death check for them.
	/// </summary>
	public virtual IEnumerator OnCollisionEnter(Collision col)
	{
		if ((col.gameObject.tag == "EnemyMachineBullet") || (col.gameObject.tag == "woodcut") || (col.gameObject.tag == "icegp") || (col.gameObject.tag == "BeamBoss") || (col.gameObject.tag == "krakan") || (col.gameObject.tag == "BomeRay") || (col.gameObject.tag == "sharkeat") || (col.gameObject.tag == "enemy1"))
		{
			character.renderer.material.color = new Color(0.8f, 0.2f, 0.2f, 1);
		}
		else
			character.renderer.material.color = Color.white;
		// Unlike the trigger version, a krakan collision plays the explosion sound; both versions
		// disable the collider for one second.
		if (col.gameObject.tag == "krakan")
		{
			health -= 1;
			collider.enabled = false;
			Instantiate(explosionSound, transform.position, transform.rotation);
			yield return new WaitForSeconds(1);
			collider.enabled = true;
		}
		if (col.gameObject.tag == "bear")
			health -= 2;
		if (col.gameObject.tag == "icebreak")
			health -= 1;
		if (col.gameObject.tag == "BossDug")
		{
			health -= 3;
			Instantiate(explosionSound, transform.position, transform.rotation);
		}
		if (col.gameObject.tag == "sharkeat")
		{
			health -= 4;
			collider.enabled = false;
			Instantiate(explosionSound, transform.position, transform.rotation);
			yield return new WaitForSeconds(1);
			collider.enabled = true;
		}
	}

	public void Main()
	{
	}
}
