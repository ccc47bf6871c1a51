/*
 * Drives one enemy that turns toward the player-tagged object and cross-fades to idle while alive
 * and behind z -3.5, then plays its attack clip and destroys its MovingCruve mover. Trigger
 * contacts subtract health by tag once z is past -10, so it can be hurt before it switches to
 * attack. A kill in OnTriggerEnter spawns the explosion and sound, may drop an item, updates
 * GameController and controlGun statics, and destroys the object. Update separately fades a die
 * clip and sinks the enemy whenever health is below zero.
 */
using System;
using UnityEngine;

[Serializable]
public class enemyDead1Collisionbomb : MonoBehaviour {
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

	public enemyDead1Collisionbomb () {
		health = 3;
	}

	public virtual void Awake () {
		starQ = 0;
	}

	public virtual void lookplayer() {
		if (health > 0) {
			// The threshold here is -3.5, while damage in OnTriggerEnter starts at -10, so the
			// enemy is hittable while it still idles and faces the player.
			if (gameObject.transform.position.z < -3.5f) {
				var target = GameObject.FindWithTag("player");
				gameObject.transform.LookAt(target.transform);
				gameObject.animation.CrossFade("idle");
			}
		}
		if (gameObject.transform.position.z >= -3.5f) {
			gameObject.animation.Play("at");
			var mover = gameObject.GetComponent<MovingCruve>();
			UnityEngine.Object.Destroy(mover);
		}
	}

	public virtual void Update () {
		lookplayer();
		if (health > 0) {
		}
		// The enemy sinks at 0.1 units per second, scaled by smoothDeltaTime, while the die clip
		// fades in.
		if (health < 0) {
			gameObject.collider.enabled = false;
			gameObject.animation.CrossFade("die");
			gameObject.transform.Translate(0, -0.1f * Time.smoothDeltaTime, 0);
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
		// A kill by player contact skips the combo and kill-time credit, while a BeamBoss kill
		// still gets them.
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
				// A player or BeamBoss kill ends with starQ at -2 (-5 + 3), so nothing drops.
				// Other kills end at 3 and drop an item when Range(0, 3) returns 0, one chance in
				// three.
				starQ = -5;
			}
			starQ += 3;
			if (UnityEngine.Random.Range(0, 3) == 0 && starQ >= 1) {
				dropQuest();
			}
			GameController.score += points;
			GameController.deadEnemy++;
			GameController.numLastBomb++;
			// y is set outright, not offset: at 60 fps smoothDeltaTime is about 0.0167, so the
			// enemy moves to y ≈ -0.0167 just before it is destroyed.
			var position = gameObject.transform.position;
			position.y = -1 * Time.smoothDeltaTime;
			gameObject.transform.position = position;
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
