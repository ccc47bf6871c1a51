/*
 * Handles one enemy that cross-fades to its attack clip once past z -3.5 and despawns on its own
 * once past z 1. Trigger contacts subtract health by tag wherever the enemy is on z. A kill
 * disables the collider, fades a die clip, spawns the explosion and sound, updates controlGun and
 * GameController statics including MonDimon, and destroys the object.
 */
using System;
using UnityEngine;

[Serializable]
public class enemyDef2Collision : MonoBehaviour {
	public GameObject explosion;
	public GameObject hit;
	public GameObject hitbeam;
	public GameObject explosionSound;
	public int points;
	public GameObject pointsGui;
	public int health;
	public GameObject target;
	public GameObject[] Item;
	[NonSerialized]
	public static int damage;
	int starQ = 0;
	int dontDamageB;
	public float closeDistance;
	public float speed;

	/// <summary>
	/// health gets no default here, so unless a serialized value sets it, it starts at 0 and one
	/// MachineBullet hit (0 → -1) kills.
	/// </summary>
	public enemyDef2Collision () {
		closeDistance = 1f;
		speed = 2;
	}

	public virtual void Awake () {
	}

	public virtual void lookplayer() {
		if (health > 0) {
			if (gameObject.transform.position.z > -3.5f) {
				gameObject.animation.CrossFade("at");
			}
		}
		// This branch is not gated on health, so anything at or behind z -3.5 is faded to idle.
		if (gameObject.transform.position.z <= -3.5f) {
			gameObject.animation.CrossFade("idle");
		}
	}

	public virtual void Update () {
		lookplayer();
		if (health > 0) {
		}
		// Passing z 1 despawns the enemy without score or combo, but it still counts down
		// totalEnemies.
		if (gameObject.transform.position.z > 1) {
			GameController.totalEnemies--;
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void OnTriggerEnter (Collider col) {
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
			gameObject.collider.enabled = false;
			gameObject.transform.Translate(Vector3.zero);
			gameObject.animation.CrossFade("die");
			gameObject.transform.LookAt(null);
			UnityEngine.Object.Instantiate(explosion, gameObject.transform.position, gameObject.transform.rotation);
			UnityEngine.Object.Instantiate(explosionSound, gameObject.transform.position, gameObject.transform.rotation);
			if (col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss") {
				GameController.score += 0;
				points = 0;
			}
			if (UnityEngine.Random.Range(0, 3) == 0 && starQ >= 1) {
				dropQuest();
			}
			GameController.score += points;
			// MonDimon is lowered only by kills, not by the despawn past z 1 in Update.
			GameController.MonDimon--;
			GameController.deadEnemy++;
			GameController.numLastBomb++;
			GameController.totalEnemies--;
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void dropQuest () {
		// Range(0, 4) on ints yields 0 to 3, so Item needs at least four prefabs.
		var index = UnityEngine.Random.Range(0, 4);
		UnityEngine.Object.Instantiate(Item[index], gameObject.transform.position, gameObject.transform.rotation);
	}

	public virtual void OnCollisionExit (Collision collisionInfo) {
	}

	public virtual void Main () {
	}
}
