/*
 * Runs a timed guard around the player. While the shared timeguard countdown stays above 0.5, it
 * holds playerCollision.OpenGuard and SentMessageGuardiconDelay1.vpp false, and when the countdown
 * expires it sets both true and destroys itself. Any trigger contact with the listed enemies or
 * enemy shots spawns an explosion and its sound, then destroys the intruder.
 */
using UnityEngine;

[System.Serializable]
public class GuardCollision : MonoBehaviour
{
	public GameObject explosion;

	public GameObject explosionSound;

	public float delayguard;

	[System.NonSerialized]
	public static float timeguard;

	public int numa;

	public virtual void Awake()
	{
		numa = 1;
	}

	public virtual void Update()
	{
		// Both flags are forced false on every frame the guard exists, so they only read true once
		// the expiry branch below runs.
		SentMessageGuardiconDelay1.vpp = false;
		playerCollision.OpenGuard = false;
		timeguard -= 1 * Time.deltaTime;
		// The guard ends at 0.5, not 0: a timeguard of 3 lasts 2.5 seconds, and the timer is then
		// reset to 0.
		if (timeguard <= 0.5f)
		{
			playerCollision.OpenGuard = true;
			SentMessageGuardiconDelay1.vpp = true;
			timeguard = 0;
			Destroy(gameObject);
		}
	}

	public virtual void Start()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "EnemyMachineBullet" || col.gameObject.tag == "woodcut" || col.gameObject.tag == "lion" || col.gameObject.tag == "bear" || col.gameObject.tag == "enemy1" || col.gameObject.tag == "enemy2")
			GameObject.FindWithTag("player").GetComponent<controlGun>().restime();
		if (col.gameObject.tag == "EnemyMachineBullet" || col.gameObject.tag == "woodcut" || col.gameObject.tag == "lion" || col.gameObject.tag == "bear" || col.gameObject.tag == "enemy1" || col.gameObject.tag == "enemy2")
		{
			Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 0.6f, transform.position.z), transform.rotation);
			Instantiate(explosionSound, transform.position, transform.rotation);
			// Creature and enemy tags also lower GameController.totalEnemies, while bullets and
			// woodcut do not.
			if (col.gameObject.tag != "EnemyMachineBullet" && col.gameObject.tag != "woodcut")
				GameController.totalEnemies--;
			Destroy(col.gameObject);
		}

		if (col.gameObject.tag == "BomeRay" || col.gameObject.tag == "BeamBoss" || col.gameObject.tag == "icebreak" || col.gameObject.tag == "BeamBossDug" || col.gameObject.tag == "anglebeam")
		{
			Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 0.6f, transform.position.z), transform.rotation);
			Instantiate(explosionSound, transform.position, transform.rotation);
			Destroy(col.gameObject);
		}
	}
}
