/*
 * Runs a boss enemy. Update polls each frame and, while the boss sits in a narrow depth band
 * around z = -5, picks an attack pattern. Each pattern coroutine moves the boss in depth, toggles
 * its collider and particle emitters, spawns axes, a bowl or waves of enemies, and resets lastShot
 * and timedelay so Update waits before choosing again. Trigger and collision events subtract
 * health. Health drives the static hpbar, and once it drops below zero the dead coroutine slows
 * time and flags a win on GameController.
 */
using UnityEngine;
using System;
[System.Serializable]
public class BossBigDugCollision : MonoBehaviour
{
	private enum BossDugAIStatus
	{
		Idle,
		Activated,
		Dead
	}
	private BossDugAIStatus status = BossDugAIStatus.Idle;
	public bool at = false;
	public bool dieboolean;
	/// <summary>
	/// Filled by the constructor with ifstyleTwo at index 0 and ifstyleOne at index 1. Update
	/// indexes it with the integer Random.Range(0, 2), which excludes 2, so only those two entries
	/// are ever picked there.
	/// </summary>
	public Action[] functions;
	public GameObject Bowl;
	public ParticleEmitter aura;
	public ParticleEmitter wave;
	/// <summary>
	/// Re-rolled between -0.9 and 0.9 at the start of every Update and used as the x of each
	/// spawned enemy, so spawns made on different frames land at different x.
	/// </summary>
	public float randomNum = 0f;
	public GameObject[] enemies;
	public bool attackone = true;
	public float attackDistance = 10f;
	public GameObject explosion;
	public GameObject hit;
	public GameObject hitbeam;
	public GameObject explosionSound;
	public int points = 200;
	public GameObject pointsGui;
	public int health = 500;
	public GameObject[] Item;
	public GameObject Axe;
	public GameObject AxeSt;
	private float randomRange;
	private int starQ = 0;
	private float machineFreq;
	private float lastShot;
	/// <summary>
	/// Seconds after lastShot before Update may start another pattern. The style coroutines set it
	/// to 12 or 15.
	/// </summary>
	private float timedelay;
	public Transform eye;
	public Transform hand;
	public Transform hand2;
	public GameObject target;
	public bool idle;
	public bool hiding;
	public float fireRate = 2;
	[System.NonSerialized]
	public static float hpbar;
	/// <summary>
	/// While 1, Update moves the boss forward along z. It is cleared once z reaches -0.5.
	/// </summary>
	private int eat = 0;
	private float nextFire = 1;
	private int attack1 = 0;
	public float SpeedAnim = 0;
	public float rdSpeed;
	private bool lockMon = false;
	/// <summary>
	/// Set at the end of a style pattern and cleared by the enemy deploy coroutines. Update's z
	/// &lt;= -10 branch only starts a wave while it is true.
	/// </summary>
	private bool lockMon1 = false;
	public virtual void Start ()
	{
		aura.emit = false;
		wave.emit = false;
		// Calls one of the two chance-based starters right away. Each starts its attack only on a
		// 1-in-10 roll.
		functions [UnityEngine.Random.Range (0, functions.Length)] ();
		// Layer 1 lets walkaround blend over clips on the base layer.
		animation["walkaround"].layer = 1;
		eat = 0;
		timedelay = 10;
		// The default is Once, so one-shot clips such as hide or bowl stop at their end. Only at1
		// and idle loop.
		animation.wrapMode = WrapMode.Once;
		animation["at1"].wrapMode = WrapMode.Loop;
		animation["idle"].wrapMode = WrapMode.Loop;
		animation.Stop ();
		animation.Play ("idle");
	}
	public virtual void ifstyleOne ()
	{
		// The integer Range(0, 10) yields 0 to 9, so 7 comes up one time in ten. On a miss nothing
		// changes and Update calls again next frame, because lastShot is only reset once a pattern
		// actually starts.
		int randomAtttack = UnityEngine.Random.Range (0, 10);
		if (randomAtttack == 7)
			StartCoroutine (styleOne ());
	}
	public virtual System.Collections.IEnumerator styleTwo ()
	{
		
		rdSpeed = UnityEngine.Random.Range (1.5f, -2.3f);
		// Resetting lastShot and timedelay here stops Update from starting another pattern for 12
		// seconds.
		lastShot = Time.time;
		hiding = false;
		idle = true;
		at = true;
		timedelay = 12;
		if (!hiding) {
			animation.CrossFade ("hide");
			
			// The collider stays off while hidden, so hits do not register until it is re-enabled
			// after the at1 clip.
			GetComponent<Collider> ().enabled = false;
			
			
			yield return new WaitForSeconds (5);
			animation.CrossFade ("charge");
			wave.emit = true;
			
			// Moves the boss to z = -9, outside both Update's idle band and its z <= -10 branch.
			Vector3 pos = transform.position;
			pos.z = -9;
			
			pos.x = rdSpeed;
			pos.y = -0.74f;
			transform.position = pos;
			yield return new WaitForSeconds (0.4f);
			animation.CrossFade ("at1");
			// Starts the forward glide in Update at 5 units per second. From z = -9, the stop at
			// -0.5 comes after about 1.7 seconds.
			eat = 1;
			yield return new WaitForSeconds (1.4f);
			GetComponent<Collider> ().enabled = true;
			animation.CrossFade ("eat");
			yield return new WaitForSeconds (1.2f);
			wave.emit = false;
			// Detaching from the parent makes the position set below a world position.
			transform.parent = null;
			hiding = true;
			at = true;
			idle = false;
			pos = transform.position;
			// z = -10 puts the boss into Update's z <= -10 branch, which runs every frame it stays
			// there. With lockMon1 set just after, that branch starts enemydeploythree.
			pos.z = -10;
			transform.position = pos;
			lockMon1 = true;
			
		}
	}
	public virtual System.Collections.IEnumerator styleOne ()
	{
		lastShot = Time.time;
		hiding = false;
		idle = true;
		at = true;
		// Blocks Update from choosing another pattern for 15 seconds.
		timedelay = 15;
		if (!hiding) {
			aura.emit = true;
			animation.CrossFade ("hide");
			
			GetComponent<Collider> ().enabled = true;
			
			yield return new WaitForSeconds (5);
			var randomPos = UnityEngine.Random.Range (0.9f, -0.9f);
			Vector3 pos = transform.position;
			pos.x = randomPos;
			transform.position = pos;
			animation.CrossFade ("charge");
			
			
			
			
			pos = transform.position;
			pos.y = -0.65f;
			transform.position = pos;
			yield return new WaitForSeconds (0.9f);
			// Parenting AxeSt to the boss makes it follow the boss's movement.
			var allmon = (GameObject)Instantiate (AxeSt, hand2.position, transform.rotation);
			allmon.transform.parent = gameObject.transform;
			animation.CrossFade ("at1");
			// Twelve axes leave hand2 in total. The gaps of 0.1 s and 0.2 s add up to 1.5 s
			// between the first and the last.
			Instantiate (Axe, hand2.position, transform.rotation);
			
			yield return new WaitForSeconds (0.1f);
			Instantiate (Axe, hand2.position, transform.rotation);
			
			yield return new WaitForSeconds (0.1f);
			Instantiate (Axe, hand2.position, transform.rotation);
			
			yield return new WaitForSeconds (0.1f);
			Instantiate (Axe, hand2.position, transform.rotation);
			
			yield return new WaitForSeconds (0.2f);
			Instantiate (Axe, hand2.position, transform.rotation);
			
			yield return new WaitForSeconds (0.2f);
			Instantiate (Axe, hand2.position, transform.rotation);
			
			yield return new WaitForSeconds (0.1f);
			Instantiate (Axe, hand2.position, transform.rotation);
			
			yield return new WaitForSeconds (0.2f);
			Instantiate (Axe, hand2.position, transform.rotation);
			
			yield return new WaitForSeconds (0.1f);
			Instantiate (Axe, hand2.position, transform.rotation);
			
			yield return new WaitForSeconds (0.2f);
			Instantiate (Axe, hand2.position, transform.rotation);
			
			yield return new WaitForSeconds (0.1f);
			Instantiate (Axe, hand2.position, transform.rotation);
			
			yield return new WaitForSeconds (0.1f);
			Instantiate (Axe, hand2.position, transform.rotation);
			
			yield return new WaitForSeconds (0.5f);
			pos = transform.position;
			pos.y = -0.42f;
			transform.position = pos;
			aura.emit = false;
			animation.CrossFade ("bowl");
			Instantiate (Bowl, hand2.position, transform.rotation);
			
			GetComponent<Collider> ().enabled = true;
			// cam.Cam is raised once per bowl throw here and once in Update.
			cam.Cam += 1;
			yield return new WaitForSeconds (2.32f);
			
			hiding = true;
			at = true;
			idle = false;
			// Because lockMon1 was just set, the first branch is always taken. enemydeploythree
			// clears lockMon1 before its first yield, and StartCoroutine runs it up to that yield,
			// so Update never sees the flag still set from this path.
			lockMon1 = true;
			if (lockMon1)
				StartCoroutine (enemydeploythree ());
			else if (lockMon1)
				StartCoroutine (enemydeployOne ());
			else if (lockMon1)
				StartCoroutine (enemydeploy ());
		}
	}
	public virtual void ifstyleTwo ()
	{
		int randomAtttack = UnityEngine.Random.Range (0, 10);
		if (randomAtttack == 7)
			StartCoroutine (styleTwo ());
	}
	public virtual System.Collections.IEnumerator dead ()
	{
		// WaitForSeconds counts scaled time, so the 1 s wait at scale 0.5 takes about 2 real
		// seconds and the 2 s wait at 0.3 takes about 6.7. The scale is left at 0.3 when the win
		// is flagged.
		animation.CrossFade ("dead");
		Time.timeScale = 0.5f;
		yield return new WaitForSeconds (1);
		Time.timeScale = 0.3f;
		yield return new WaitForSeconds (2);
		GameController.isWin = true;
		GameController.gameOver = true;
	}
	/// <summary>
	/// Spawns ten enemies two to four seconds apart, using indices 0, 2 and 3, so enemies needs at
	/// least four entries. Each spawn reads randomNum as it is at that moment.
	/// </summary>
	public virtual System.Collections.IEnumerator enemydeployOne ()
	{
		
		lockMon1 = false;
		Instantiate (enemies [0], new Vector3 (randomNum, 0, -10), transform.rotation);
		
		yield return new WaitForSeconds (2);
		Instantiate (enemies [0], new Vector3 (randomNum, 0, -10), transform.rotation);
		
		yield return new WaitForSeconds (2);
		Instantiate (enemies [3], new Vector3 (randomNum, 0, -10), transform.rotation);
		
		yield return new WaitForSeconds (2);
		Instantiate (enemies [3], new Vector3 (randomNum, 0, -10), transform.rotation);
		
		yield return new WaitForSeconds (2);
		Instantiate (enemies [0], new Vector3 (randomNum, 0, -10), transform.rotation);
		
		yield return new WaitForSeconds (2);
		Instantiate (enemies [3], new Vector3 (randomNum, 0, -10), transform.rotation);
		
		yield return new WaitForSeconds (2);
		Instantiate (enemies [2], new Vector3 (randomNum, 0, -10), transform.rotation);
		
		yield return new WaitForSeconds (2);
		Instantiate (enemies [3], new Vector3 (randomNum, 0, -10), transform.rotation);
		
		yield return new WaitForSeconds (2);
		Instantiate (enemies [3], new Vector3 (randomNum, 0, -10), transform.rotation);
		
		yield return new WaitForSeconds (4);
		Instantiate (enemies [2], new Vector3 (randomNum, 0, -10), transform.rotation);
		yield return new WaitForSeconds (3);
		
	}
	public virtual System.Collections.IEnumerator enemydeploy ()
	{
		
		lockMon1 = false;
		// Spawns ten enemies from indices 0 to 3.
		Instantiate (enemies [0], new Vector3 (randomNum, 0, -10), transform.rotation);
		
		yield return new WaitForSeconds (2);
		Instantiate (enemies [1], new Vector3 (randomNum, 0, -10), transform.rotation);
		yield return new WaitForSeconds (2);
		Instantiate (enemies [1], new Vector3 (randomNum, 0, -10), transform.rotation);
		
		yield return new WaitForSeconds (2);
		Instantiate (enemies [1], new Vector3 (randomNum, 0, -10), transform.rotation);
		
		yield return new WaitForSeconds (2);
		Instantiate (enemies [0], new Vector3 (randomNum, 0, -10), transform.rotation);
		// Both spawns on the same frame read the same randomNum, so they appear at the same
		// position.
		Instantiate (enemies [0], new Vector3 (randomNum, 0, -10), transform.rotation);
		
		yield return new WaitForSeconds (2);
		Instantiate (enemies [2], new Vector3 (randomNum, 0, -10), transform.rotation);
		
		yield return new WaitForSeconds (2);
		Instantiate (enemies [3], new Vector3 (randomNum, 0, -10), transform.rotation);
		
		yield return new WaitForSeconds (2);
		Instantiate (enemies [3], new Vector3 (randomNum, 0, -10), transform.rotation);
		
		yield return new WaitForSeconds (4);
		Instantiate (enemies [2], new Vector3 (randomNum, 0, -10), transform.rotation);
		yield return new WaitForSeconds (3);
		
	}
	public virtual System.Collections.IEnumerator enemydeploythree ()
	{
		
		lockMon1 = false;
		// Spawns ten enemies, and the sequence repeats after the 3-second pause in the middle.
		Instantiate (enemies [0], new Vector3 (randomNum, 0, -10), transform.rotation);
		
		yield return new WaitForSeconds (2);
		Instantiate (enemies [2], new Vector3 (randomNum, 0, -10), transform.rotation);
		
		yield return new WaitForSeconds (2);
		Instantiate (enemies [3], new Vector3 (randomNum, 0, -10), transform.rotation);
		
		yield return new WaitForSeconds (2);
		Instantiate (enemies [3], new Vector3 (randomNum, 0, -10), transform.rotation);
		
		yield return new WaitForSeconds (4);
		Instantiate (enemies [2], new Vector3 (randomNum, 0, -10), transform.rotation);
		yield return new WaitForSeconds (3);
		Instantiate (enemies [0], new Vector3 (randomNum, 0, -10), transform.rotation);
		
		yield return new WaitForSeconds (2);
		Instantiate (enemies [2], new Vector3 (randomNum, 0, -10), transform.rotation);
		
		yield return new WaitForSeconds (2);
		Instantiate (enemies [3], new Vector3 (randomNum, 0, -10), transform.rotation);
		
		yield return new WaitForSeconds (2);
		Instantiate (enemies [3], new Vector3 (randomNum, 0, -10), transform.rotation);
		
		yield return new WaitForSeconds (4);
		Instantiate (enemies [2], new Vector3 (randomNum, 0, -10), transform.rotation);
		yield return new WaitForSeconds (3);
	}
	public virtual void Update ()
	{
		randomNum = UnityEngine.Random.Range (-0.9f, 0.9f);
		// Health of exactly 0 does not count as dead. The check is strictly below zero, and
		// dieboolean lets dead() start once.
		if (health < 0 && !dieboolean) {
			dieboolean = true;
			StartCoroutine (dead ());
		}
		// 500 health gives 180.5 and 250 gives 90.25. Health below zero makes the value negative.
		hpbar = 180.5f * health / 500f;
		if (eat == 1) {
			transform.position += Vector3.forward * 5 * Time.deltaTime;
			if (transform.position.z >= -0.5f)
				eat = 0;
		}
		// Requires the delay to have run out, health of at least 50, and z between -5.1 and -5. It
		// then picks ifstyleTwo or ifstyleOne, each still gated by its own 1-in-10 roll.
		if (Time.time > lastShot + timedelay && health >= 50)
			if (transform.position.z <= -5)
				if (transform.position.z >= -5.1f)
					functions [UnityEngine.Random.Range (0, 2)] ();
		// From 1 to 49 health, styleOne starts directly with no roll. At 0 or below, neither
		// branch runs.
		if (Time.time > lastShot + timedelay && health <= 49 && health >= 1)
			if (transform.position.z <= -5)
				if (transform.position.z >= -5.1f)
					StartCoroutine (styleOne ());
		// While alive and in the band, the frame ends here and skips the z <= -10 branch. idle is
		// true during attacks, so the idle clip is not forced over them.
		if (health > 0)
			if (transform.position.z <= -5)
				if (transform.position.z >= -5.1f) {
					if (!idle)
						animation.CrossFade ("idle");
					return;
				}
		// Runs on every frame that z stays at or below -10, throwing a bowl and raising cam.Cam
		// each time.
		if (transform.position.z <= -10) {
			animation.CrossFade ("bowl");
			animation.CrossFade ("bowl");
			Instantiate (Bowl, hand2.position, transform.rotation);
			if (lockMon1)
				StartCoroutine (enemydeploythree ());
			else if (lockMon1)
				StartCoroutine (enemydeployOne ());
			else if (lockMon1)
				StartCoroutine (enemydeploy ());
			cam.Cam += 1;
			animation.CrossFade ("walkaround");
		}
	}
	/// <summary>
	/// Damage per tag is MachineBullet 1, player 1, BomeBullet 20 (the bullet is also destroyed)
	/// and beam 100. From 500, five beams leave exactly 0, which is not dead, and any further hit
	/// kills.
	/// </summary>
	public virtual System.Collections.IEnumerator OnTriggerEnter (Collider col)
	{
		
		if (col.gameObject.tag == "MachineBullet") {
			health--;
			Instantiate (explosionSound, transform.position, transform.rotation);
			
		}
		if (col.gameObject.tag == "player") {
			health--;
			Instantiate (explosion, transform.position, transform.rotation);
			Instantiate (explosionSound, transform.position, transform.rotation);
			
		}
		if (col.gameObject.tag == "BomeBullet") {
			health -= 20;
			Destroy (col.gameObject);
			Instantiate (explosion, transform.position, transform.rotation);
			Instantiate (explosionSound, transform.position, transform.rotation);
			
		}
		if (col.gameObject.tag == "beam") {
			health -= 100;
			Instantiate (hitbeam, eye.position, transform.rotation);
			Instantiate (explosionSound, transform.position, transform.rotation);
			
		}
		if (health < 0) {
			Instantiate (explosion, hand2.position, transform.rotation);
			Instantiate (explosion, hand.position, transform.rotation);
			Instantiate (explosionSound, transform.position, transform.rotation);
			
			// `points = 0` assigns before the add, so a kill by player contact adds nothing here
			// or on the next lines. It also leaves starQ at -2 instead of +3.
			if (col.gameObject.tag == "player") {
				GameController.score += points = 0;
				starQ = -5;
			}
			starQ += 3;
			GameController.score += points;
			GameController.totalEnemies--;
			
			// Disabling the collider stops further trigger events, so this death bookkeeping runs
			// once.
			GetComponent<Collider> ().enabled = false;
			GetComponent<Collider> ().isTrigger = true;
			GameController.deadEnemy++;
			GameController.numLastBomb++;
			
			yield return new WaitForSeconds (10);
		}
	}
	public virtual void OnGUI ()
	{
	}
	public virtual void dropQuest ()
	{
		
	}
	/// <summary>
	/// Repeats the player branch and the death bookkeeping for non-trigger collisions.
	/// </summary>
	public virtual System.Collections.IEnumerator OnCollisionEnter (Collision col)
	{
		
		
		if (col.gameObject.tag == "player") {
			health--;
			Instantiate (explosion, transform.position, transform.rotation);
			Instantiate (explosionSound, transform.position, transform.rotation);
			
		}
		if (health < 0) {
			Instantiate (explosion, hand2.position, transform.rotation);
			Instantiate (explosion, hand.position, transform.rotation);
			Instantiate (explosionSound, transform.position, transform.rotation);
			
			if (col.gameObject.tag == "player") {
				GameController.score += points = 0;
				starQ = -5;
			}
			starQ += 3;
			GameController.score += points;
			GameController.totalEnemies--;
			
			GetComponent<Collider> ().enabled = false;
			GetComponent<Collider> ().isTrigger = true;
			GameController.deadEnemy++;
			GameController.numLastBomb++;
			
			yield return new WaitForSeconds (10);
		}
	}
	public BossBigDugCollision ()
	{
		// The order fixes which index each starter has in Update's Random.Range(0, 2) pick.
		functions = new Action[] {
			ifstyleTwo,
			ifstyleOne
		};
		fireRate = 2f;
		nextFire = 1;
	}

}
