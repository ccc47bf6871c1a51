/*
 * Runs a boss fight in phases chosen from a static health value that starts at 500. Update reads
 * health each frame and starts the matching attack coroutine: arm swings from 490 up, axe volleys
 * between 301 and 489, ground strikes between 152 and 299 and Pu volleys from 149 down to 1. The
 * exact values 300 and 150 start transition coroutines that move health past each gate.
 * OnTriggerEnter lowers health from bullets, bombs and beams once armsLeft is 0 or below and both
 * arm flags read 0, and pays out when health drops below 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class BossKrakanCollision : MonoBehaviour
{
	/// <summary>
	/// nextFire starts at 1, so no axe volley or ground strike begins in the first second, and
	/// fireRate then spaces them 2 seconds apart.
	/// </summary>
	public BossKrakanCollision()
	{
		fireRate = 2f;
		nextFire = 1;
		walkspeed = -0.05f;
	}

	/// <summary>
	/// Health and armsLeft are static, so they keep their values across scene loads unless reset
	/// here; waking an instance restarts the fight at 500 and 4.
	/// </summary>
	public  void Awake()
	{
		health = 500;
		armsLeft = 4;
	}

	public  void Start()
	{
		armAttackReady = true;
		eat = 0;
	}

	/// <summary>
	/// Clearing armAttackReady stops Update from calling this again until krakanatR sets it back;
	/// if both arm flags are already 0, no swing starts and arm attacks stay off.
	/// </summary>
	public  void krakanatarm()
	{
		armAttackReady = false;
		// Update starts axe and Pu volleys only once Time.time passes lastShot plus timedelay, so
		// each swing holds them back.
		lastShot = Time.time;
		hiding = false;
		idle = true;
		at = true;
		if (!hiding)
		if (turnoffArm1.alivearmA == 1 || turnoffArmA1.alivearmB == 1)
		{
			hiding = true;
			StartCoroutine(krakanatL());
		}
	}

	/// <summary>
	/// The if guards only the idle crossfade; at1 always plays, and after 4.76 seconds arm attacks
	/// are allowed again.
	/// </summary>
	public virtual System.Collections.IEnumerator krakanatR()
	{
		if (turnoffArmA1.alivearmB == 0 || turnoffArm1.alivearmA == 0)
		animation.CrossFade("idle");
		animation.CrossFade("at1");
		yield return new WaitForSeconds(4.76f);
		hiding = false;
		armAttackReady = true;
	}

	/// <summary>
	/// After the 4.76 second swing, control passes to krakanatR only while an arm flag is still 1;
	/// otherwise armAttackReady is not restored by this chain.
	/// </summary>
	public virtual System.Collections.IEnumerator krakanatL()
	{
		if (turnoffArmA1.alivearmB == 0 || turnoffArm1.alivearmA == 0)
		animation.CrossFade("idle");
		animation.CrossFade("at2");
		yield return new WaitForSeconds(4.76f);
		if (turnoffArmA1.alivearmB == 0 || turnoffArm1.alivearmA == 0)
		animation.CrossFade("idle");
		if (turnoffArmA1.alivearmB == 1 || turnoffArm1.alivearmA == 1)
		StartCoroutine(krakanatR());
	}

	/// <summary>
	/// Update starts this every frame in the axe band, so nextFire gates it: at time 10 a call sets
	/// nextFire to 12, and calls before 12 only stop the idle clip.
	/// </summary>
	public virtual System.Collections.IEnumerator krakanatbeam()
	{
		animation.Stop("idle");
		if (Time.time > nextFire)
		{
			nextFire = Time.time + fireRate;
			animation.CrossFade("standby");
			yield return new WaitForSeconds(4.76f);
			StartCoroutine(missile());
			animation.Play("at");
		}
	}

	/// <summary>
	/// Two bursts, one per hand: an AxeSt then three Axe objects 0.1 seconds apart from hand2, a
	/// 0.3 second pause, then the same from hand.
	/// </summary>
	public virtual System.Collections.IEnumerator missile()
	{
		Instantiate(AxeSt, hand2.position, transform.rotation);
		yield return new WaitForSeconds(0.1f);
		Instantiate(Axe, hand2.position, transform.rotation);
		yield return new WaitForSeconds(0.1f);
		Instantiate(Axe, hand2.position, transform.rotation);
		yield return new WaitForSeconds(0.1f);
		Instantiate(Axe, hand2.position, transform.rotation);
		yield return new WaitForSeconds(0.3f);
		Instantiate(AxeSt, hand.position, transform.rotation);
		yield return new WaitForSeconds(0.1f);
		Instantiate(Axe, hand.position, transform.rotation);
		yield return new WaitForSeconds(0.1f);
		Instantiate(Axe, hand.position, transform.rotation);
		yield return new WaitForSeconds(0.1f);
		Instantiate(Axe, hand.position, transform.rotation);
		yield return new WaitForSeconds(0.5f);
	}

	/// <summary>
	/// While Puat is below 2, each strike allowed by nextFire takes about 8.8 seconds and adds 1 to
	/// Puat. At 2 it plays stand for 2 seconds and resets Puat, and meanwhile Update walks the boss
	/// by walkspeed each frame.
	/// </summary>
	public virtual System.Collections.IEnumerator stylePuatarm()
	{
		idle = true;
		if (Puat >= 2)
		{
			nextFire = Time.time + fireRate;
			animation.CrossFade("stand");
			yield return new WaitForSeconds(2);
			Puat = 0;
		}
		else if (Time.time > nextFire)
		{
			nextFire = Time.time + fireRate;
			animation.CrossFade("graund");
			yield return new WaitForSeconds(4);
			animation.Play("atpu");
			yield return new WaitForSeconds(4.8f);
			Puat += 1;
		}
		else
		animation.CrossFadeQueued("stand");
	}

	/// <summary>
	/// At Puat 2 or more it rests for 4 seconds and resets Puat. Otherwise, when nextFire allows,
	/// it waits 1 second, plays two clips and spawns three Pu objects at mount 0.1 seconds apart if
	/// health is still positive.
	/// </summary>
	public virtual System.Collections.IEnumerator stylePuatbeam()
	{
		animation.Stop("atpu");
		idle = true;
		if (Puat >= 2)
		{
			nextFire = Time.time + fireRate;
			animation.CrossFade("stand");
			yield return new WaitForSeconds(4);
			Puat = 0;
		}
		else if (Time.time > nextFire)
		{
			nextFire = Time.time + fireRate;
			yield return new WaitForSeconds(1);
			animation.Play("atpu2");
			yield return new WaitForSeconds(2.76f);
			animation.Play("atpu3");
			if (health > 0)
			{
				Instantiate(Pu, mount.position, transform.rotation);
				yield return new WaitForSeconds(0.1f);
				Instantiate(Pu, mount.position, transform.rotation);
				yield return new WaitForSeconds(0.1f);
				Instantiate(Pu, mount.position, transform.rotation);
				yield return new WaitForSeconds(animation.clip.length);
			}
		}
	}

	/// <summary>
	/// Started by Update at exactly 150. After 3 seconds of the damage clip it sets health to 149,
	/// which moves Update into the Pu band.
	/// </summary>
	public virtual System.Collections.IEnumerator damage()
	{
		animation.Stop("atpu");
		idle = true;
		collider.enabled = false;
		if (krakan == "deadA")
		{
			animation.Play("damage");
			yield return new WaitForSeconds(3);
			health = 149;
			Debug.Log(string.Empty);
		}
	}

	/// <summary>
	/// Started by Update at exactly 300; after the default clip's length it sets health to 299,
	/// which moves Update into the ground strike band.
	/// </summary>
	public virtual System.Collections.IEnumerator dead()
	{
		idle = true;
		collider.enabled = false;
		if (krakan == "dead")
		{
			animation.CrossFade("dead");
			yield return new WaitForSeconds(animation.clip.length);
			health = 299;
			yield return new WaitForSeconds(5);
		}
	}

	/// <summary>
	/// WaitForSeconds counts scaled time, so at 0.5 the first wait lasts about 2 real seconds and
	/// at 0.3 the second about 6.7 before the win is flagged.
	/// </summary>
	public virtual System.Collections.IEnumerator dead1()
	{
		animation.Play("dead2");
		Time.timeScale = 0.5f;
		yield return new WaitForSeconds(1);
		Time.timeScale = 0.3f;
		yield return new WaitForSeconds(2);
		GameController.isWin = true;
		GameController.gameOver = true;
	}

	public  void Update()
	{
		// Maps health onto a 0 to 180.5 bar: 500 gives 180.5 and 250 gives 90.25; the float
		// literal comes first, so the division is not integer division.
		hpbar = 180.5f * health / 500;
		if (Puat >= 2)
		transform.Translate(walkspeed, 0, 0);
		if (health > 491 && turnoffArmA1.alivearmB == 0 && turnoffArm1.alivearmA == 0)
		animation.CrossFade("idle");
		var fwd = transform.TransformDirection(Vector3.forward);
		if (Physics.Raycast(transform.position, fwd, 10))
		print("There is something in front of the object!" + gameObject.name);
		// dieboolean lets dead1 start once, on the first frame health is negative.
		if (health < 0 && !dieboolean)
		{
		dieboolean = true;
		StartCoroutine(dead1());
		}
		if (eat == 1)
		eat = 0;
		if (armAttackReady && health >= 490)
		krakanatarm();
		if (Time.time > lastShot + timedelay && health > 300 && health < 490)
		StartCoroutine(krakanatbeam());
		if (health < 300 && health > 151)
		StartCoroutine(stylePuatarm());
		if (Time.time > lastShot + timedelay && health <= 149 && health > 0)
		StartCoroutine(stylePuatbeam());
		// These exact checks can match because OnTriggerEnter snaps health to 300 and 150 and then
		// takes no damage at those values.
		if (health == 300)
		{
			krakan = "dead";
			StartCoroutine(dead());
		}
		if (health == 150)
		{
			krakan = "deadA";
			StartCoroutine(damage());
		}
		// Nothing in this class sets idle back to false, so these fallback clips play only until
		// the first attack or transition coroutine runs.
		if (health > 300 && !idle)
		animation.CrossFade("idle");
		if (health < 300 && !idle)
		animation.CrossFade("stand");
	}

	/// <summary>
	/// blockR and blockL set walkspeed to +0.05 or -0.05, which turns the walk Update performs
	/// during the Puat rest.
	/// </summary>
	public virtual System.Collections.IEnumerator OnTriggerEnter(Collider col)
	{
		Debug.Log("Hit1");
		if (col.gameObject.tag == "blockR")
		walkspeed = 0.05f;
		if (col.gameObject.tag == "blockL")
		walkspeed = -0.05f;
		// Damage is only applied once armsLeft has dropped to 0 or below; armsLeft starts at 4.
		if (BossKrakanCollision.armsLeft <= 0)
		{
			// No damage lands at exactly 300 or 150, so health waits at each gate until dead or
			// damage moves it to 299 or 149.
			if (turnoffArmA1.alivearmB == 0 && turnoffArm1.alivearmA == 0 && BossKrakanCollision.health != 300 && BossKrakanCollision.health != 150)
			{
				if (col.gameObject.tag == "MachineBullet")
				{
					BossKrakanCollision.health--;
					Instantiate(hit, eye.position, transform.rotation);
					Instantiate(explosionSound, transform.position, transform.rotation);
				}
				if (col.gameObject.tag == "BomeBullet")
				{
					// A bomb takes 20 and then 8, so one landing between 301 and 327 snaps health to
					// exactly 300 and the phase gate is not skipped; the snap stands for that hit.
					if (BossKrakanCollision.health > 300 && BossKrakanCollision.health < 328)
					{
						BossKrakanCollision.health -= 20;
						BossKrakanCollision.health = 300;
						Destroy(col.gameObject);
					}
					else
					{
					// Outside that band a bomb takes 20 and then 8, unless the first 20 lands
					// between 151 and 169, which snaps health to 150: 180 goes to 160 then 150,
					// while 200 goes to 180 then 172.
					BossKrakanCollision.health -= 20;
					if (BossKrakanCollision.health < 170 && BossKrakanCollision.health > 150)
					{
						BossKrakanCollision.health -= 21;
						BossKrakanCollision.health = 150;
					}
					else
					BossKrakanCollision.health -= 8;
					}
					Instantiate(explosion, transform.position, transform.rotation);
					Instantiate(explosionSound, transform.position, transform.rotation);
				}
				// Between 301 and 399 a beam sets health to 308 and then takes 5, giving 303.
				// Elsewhere it takes 5 twice, with the same snap to 150 if the first 5 lands
				// between 151 and 169.
				if (col.gameObject.tag == "beam")
				{
					if (BossKrakanCollision.health > 300 && BossKrakanCollision.health < 400)
					BossKrakanCollision.health = 308;
					else
					BossKrakanCollision.health -= 5;
					if (BossKrakanCollision.health < 170 && BossKrakanCollision.health > 150)
					{
						BossKrakanCollision.health -= 21;
						BossKrakanCollision.health = 150;
					}
					else
					BossKrakanCollision.health -= 5;
					Instantiate(hitbeam, eye.position, transform.rotation);
					Instantiate(explosionSound, transform.position, transform.rotation);
					Destroy(col.gameObject);
				}
			}
			// A player contact calls restime whatever the arm flags and health are, though only
			// once armsLeft is 0 or below.
			if (col.gameObject.tag == "player")
			GameObject.FindWithTag("player").GetComponent<controlGun>().restime();
			if (BossKrakanCollision.health < 0)
			{
				Instantiate(explosion, hand2.position, transform.rotation);
				Instantiate(explosion, hand.position, transform.rotation);
				Instantiate(explosionSound, transform.position, transform.rotation);
				if (col.gameObject.tag == "player")
				{
					// Assigning 0 inside the sum zeroes points and shell, so a kill caused by
					// player contact pays nothing; starQ ends at -2 after the +3 below.
					GameController.score += points = 0;
					GameController.money += shell = 0;
					starQ = -5;
				}
				starQ += 3;
				GameController.score += points;
				GameController.totalEnemies -= 1;
				collider.enabled = false;
				collider.isTrigger = true;
				GameController.money += shell;
				GameController.deadEnemy += 1;
				GameController.numLastBomb += 1;
				yield return new WaitForSeconds(10);
			}
		}
	}

	public  void OnGUI()
	{
	}

	public  void dropQuest()
	{
	}

	public  void Main()
	{
	}
	
	public bool at;
	public bool dieboolean;
	public GameObject Pu;
	public float randomNum;
	public GameObject[] enemies;
	public bool attackone;
	public float attackDistance;
	public GameObject explosion;
	public GameObject hit;
	public GameObject hitbeam;
	public GameObject explosionSound;
	public int points;
	public GameObject pointsGui;
	/// <summary>
	/// Static, so every instance reads and writes one shared value that Awake resets to 500.
	/// </summary>
	[System.NonSerialized]
	public static int health;
	public int shell;
	public GameObject[] Item;
	public GameObject Axe;
	public GameObject AxeSt;
	public Transform mount;
	float randomRange;
	int starQ;
	float machineFreq;
	float lastShot;
	float timedelay;
	public Transform eye;
	public Transform hand;
	public Transform hand2;
	public GameObject target;
	public bool idle;
	public bool hiding;
	public float fireRate;
	int eat;
	public float nextFire;
	int attack1;
	public float SpeedAnim;
	public float rdSpeed;
	bool lockMon;
	bool lockMon1;
	/// <summary>
	/// Update sets this to "dead" or "deadA" just before starting the coroutine that checks it.
	/// </summary>
	public string krakan;
	public int Puat;
	public float walkspeed;
	bool armAttackReady;
	[System.NonSerialized]
	public static float hpbar;
	[System.NonSerialized]
	public static int armsLeft = 4;
}
