/*
 * Runs one enemy's approach and death. While alive and behind z -10, it turns toward the
 * player-tagged object and plays idle. Once z reaches -10, it plays its attack clip and destroys
 * its MovingCruve mover. Trigger contacts subtract health by the other object's tag, but only past
 * z -10. A kill, handled in OnTriggerEnter, spawns the explosion and sound, may drop an item,
 * updates the static counters on GameController and controlGun, and destroys the object.
 */
using System;
using UnityEngine;

[Serializable]
public class enemyDead1Collision : MonoBehaviour {
	public GameObject explosion;
	public GameObject explosionSound;
	public int points;
	public GameObject pointsGui;
	public int health;
	public GameObject[] Item;
	[NonSerialized]
	public static int damage;
	int starQ = 0;

	/// <summary>
	/// With health 3 it takes four MachineBullet hits to die, because death checks use health &lt;
	/// 0: the health goes 3 → 2 → 1 → 0 and is still alive, and the fourth hit gives -1.
	/// </summary>
	public enemyDead1Collision () {
		health = 3;
	}

	public virtual void Awake () {
		starQ = 0;
	}

	/// <summary>
	/// The switch to attack is not gated on health, so it runs every frame once z is at least -10
	/// and replays "at" each time.
	/// </summary>
	public virtual void lookplayer() {
		if (health > 0) {
			if (gameObject.transform.position.z < -10) {
				var target = GameObject.FindWithTag("player");
				gameObject.transform.LookAt(target.transform);
				gameObject.animation.Play("idle");
			}
		}
		if (gameObject.transform.position.z >= -10) {
			gameObject.animation.Play("at");
			var mover = gameObject.GetComponent<MovingCruve>();
			UnityEngine.Object.Destroy(mover);
		}
	}

	public virtual void Update () {
		lookplayer();
		if (health > 0) {
		}
		// The kill in OnTriggerEnter has already counted this death; this only removes it.
		if (health < 0) {
			gameObject.collider.enabled = false;
			UnityEngine.Object.Destroy(gameObject);
		}
		if (gameObject.transform.position.z < 0.78) {
		}
	}

	public virtual void OnTriggerEnter (Collider col) {
		// A kill turns the collider off, so later triggers of the same step count nothing.
		if (!gameObject.collider.enabled) return;
		if (gameObject.transform.position.z > -10) {
			if (col.gameObject.tag == "MachineBullet") {
				health--;
			}
			if (col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss") {
				health -= 99;
				UnityEngine.Object.Instantiate(explosion, gameObject.transform.position, gameObject.transform.rotation);
				UnityEngine.Object.Instantiate(explosionSound, gameObject.transform.position, gameObject.transform.rotation);
			}
			if (col.gameObject.tag == "BomeBullet" || col.gameObject.tag == "radiusBome") {
				health -= 99;
				UnityEngine.Object.Instantiate(explosion, gameObject.transform.position, gameObject.transform.rotation);
				UnityEngine.Object.Instantiate(explosionSound, gameObject.transform.position, gameObject.transform.rotation);
			}
			if (col.gameObject.tag == "beam") {
				health -= 20;
			}
		}
		if (col.gameObject.tag == "player") {
			GameObject.FindWithTag("player").GetComponent<controlGun>().restime();
		}
		// A kill by player contact gives no combo or kill-time credit, while a BeamBoss kill still
		// does.
		if (health < 0 && col.gameObject.tag != "player") {
			GameObject.FindWithTag("player").GetComponent<controlGun>().timekillcount();
			controlGun.combo++;
		}
		if (health < 0) {
			UnityEngine.Object.Instantiate(explosion, gameObject.transform.position, gameObject.transform.rotation);
			UnityEngine.Object.Instantiate(explosionSound, gameObject.transform.position, gameObject.transform.rotation);
			if (col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss") {
				GameController.score += 0;
				points = 0;
				// A player or BeamBoss kill sets starQ to -5, so the += 3 below leaves -2 and
				// nothing drops. Any other kill leaves 3, which drops an item when Range(0, 3)
				// returns 0, one chance in three.
				starQ = -5;
			}
			starQ += 3;
			if (UnityEngine.Random.Range(0, 3) == 0 && starQ >= 1) {
				dropQuest();
			}
			GameController.score += points;
			GameController.deadEnemy++;
			GameController.numLastBomb++;
			GameController.totalEnemies--;
			gameObject.collider.enabled = false;
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void dropQuest () {
		// Range(0, 2) on ints yields 0 or 1, so Item needs at least two prefabs.
		var index = UnityEngine.Random.Range(0, 2);
		UnityEngine.Object.Instantiate(Item[index], gameObject.transform.position, gameObject.transform.rotation);
	}

	public virtual void OnCollisionExit (Collision collisionInfo) {
	}

	public virtual void Main () {
	}
}
