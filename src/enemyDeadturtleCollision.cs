/*
 * Controls one enemy that throws on a timer and dies from trigger hits. While z is above -13,
 * Update starts an Attack coroutine every frame. The coroutine only acts once Time.time passes
 * nextFire, so the timer, not the call rate, limits throws. Trigger contacts past z -10 subtract
 * health by tag. A kill spawns the explosion and sound, updates controlGun and GameController
 * statics, may drop the tersure prefab, and destroys the object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class enemyDeadturtleCollision : MonoBehaviour {
	public GameObject explosion;
	public GameObject hit;
	public GameObject hitbeam;
	public GameObject explosionSound;
	public int points;
	public GameObject pointsGui;
	public int health;
	public GameObject[] Item;
	[NonSerialized]
	public static int damage;
	int starQ = 0;
	public float standbyAt;
	public GameObject tersure;
	public float fireRate;
	/// <summary>
	/// nextFire starts at 3, so no throw happens in the first three seconds of play time.
	/// </summary>
	float nextFire = 3f;
	public Transform hand;
	public GameObject Axe;
	public GameObject FxAxe;

	public enemyDeadturtleCollision () {
		health = 3;
		standbyAt = -1.5f;
		fireRate = 5;
	}

	public virtual void Awake () {
	}

	/// <summary>
	/// Worked timing with fireRate 5: a throw starting at t = 10 sets nextFire to 15. After the
	/// 0.39 s wait, the Axe and FxAxe spawn at hand. Since 10.39 &lt; 15, nextFire is pushed to
	/// 15.39 and at2 then idle are queued, so the next throw comes after 15.39.
	/// </summary>
	public virtual IEnumerator Attack () {
		if (Time.time > nextFire) {
			nextFire = Time.time + fireRate;
			gameObject.animation.Play("at");
			yield return new WaitForSeconds(0.39f);
			var clone = (GameObject) UnityEngine.Object.Instantiate(Axe, hand.position, gameObject.transform.rotation);
			var hozclone = (GameObject) UnityEngine.Object.Instantiate(FxAxe, hand.position, gameObject.transform.rotation);
			if (Time.time < nextFire) {
				nextFire = Time.time + fireRate;
				gameObject.animation.CrossFadeQueued("at2");
				gameObject.animation.CrossFadeQueued("idle");
			}
		}
	}

	public virtual void Update () {
		// Starting the coroutine every frame is harmless between throws, because each started
		// coroutine ends at once while Time.time is not past nextFire.
		if (gameObject.transform.position.z > -13) {
			StartCoroutine_Auto(Attack());
		}
		// Idle is faded in only while no throw is pending; a throw ends in its queued idle.
		if (health > 0 && Time.time > nextFire) {
			gameObject.animation.CrossFade("idle");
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
				// A player or BeamBoss kill leaves starQ at -2 and drops nothing. Any other kill
				// leaves 3 and always drops the tersure prefab, with no random roll.
				starQ = -5;
			}
			starQ += 3;
			if (starQ == 3) {
				dropQuest();
			}
			GameController.score += points;
			GameController.deadEnemy++;
			GameController.numLastBomb++;
			var position = gameObject.transform.position;
			position.y = -1 * Time.smoothDeltaTime;
			gameObject.transform.position = position;
			GameController.totalEnemies--;
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void dropQuest () {
		// The drop spawns at ground height y = 0 under the enemy's x and z and keeps the enemy's
		// rotation.
		UnityEngine.Object.Instantiate(tersure, new Vector3(gameObject.transform.position.x, 0, gameObject.transform.position.z), gameObject.transform.rotation);
	}

	public virtual void OnCollisionExit (Collision collisionInfo) {
	}

	public virtual void Main () {
	}
}
