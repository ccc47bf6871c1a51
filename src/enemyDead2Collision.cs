/*
 * Animates and kills one enemy that has no movement logic of its own. Each frame it cross-fades to
 * idle while alive, to its attack clip once past standbyAt on z, and to a die clip while sinking
 * when health is below zero. Trigger contacts past z -10 subtract health by tag. A kill spawns the
 * explosion and sound, updates the GameController counters, and destroys the object.
 */
using System;
using UnityEngine;

[Serializable]
public class enemyDead2Collision : MonoBehaviour {
	public GameObject explosion;
	public GameObject explosionSound;
	public int points;
	public GameObject pointsGui;
	public int health;
	public GameObject[] Item;
	[NonSerialized]
	public static int damage;
	int starQ = 0;
	public float standbyAt;

	/// <summary>
	/// standbyAt -1.5 sets where on z the attack clip starts. Health 3 takes four MachineBullet
	/// hits, since only values below zero count as dead.
	/// </summary>
	public enemyDead2Collision () {
		health = 3;
		standbyAt = -1.5f;
	}

	public virtual void Awake () {
	}

	public virtual void Update () {
		if (health > 0) {
			gameObject.animation.CrossFade("idle");
		}
		// This check runs after the idle fade, so past standbyAt the "at" cross-fade is the last
		// request each frame.
		if (gameObject.transform.position.z > standbyAt && health > 0) {
			gameObject.animation.CrossFade("at");
		}
		if (health < 0) {
			gameObject.collider.enabled = false;
			gameObject.animation.CrossFade("die");
			gameObject.transform.Translate(0, -0.1f * Time.smoothDeltaTime, 0);
		}
	}

	public virtual void OnTriggerEnter (Collider col) {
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
		if (health < 0) {
			UnityEngine.Object.Instantiate(explosion, gameObject.transform.position, gameObject.transform.rotation);
			UnityEngine.Object.Instantiate(explosionSound, gameObject.transform.position, gameObject.transform.rotation);
			if (col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss") {
				GameController.score += 0;
				points = 0;
				starQ = -5;
			}
			// A player or BeamBoss kill ends with starQ at -2, any other kill at 3. This only
			// gates the dropQuest call.
			starQ += 3;
			if (UnityEngine.Random.Range(0, 3) == 0 && starQ >= 1) {
				dropQuest();
			}
			GameController.score += points;
			GameController.deadEnemy++;
			GameController.numLastBomb++;
			// y is set to -1 times smoothDeltaTime, an absolute value near zero (about -0.0167 at
			// 60 fps), not an offset.
			var position = gameObject.transform.position;
			position.y = -1 * Time.smoothDeltaTime;
			gameObject.transform.position = position;
			GameController.totalEnemies--;
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void dropQuest () {
	}

	public virtual void OnCollisionExit (Collision collisionInfo) {
	}

	public virtual void Main () {
	}
}
