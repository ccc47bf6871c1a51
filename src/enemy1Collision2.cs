/*
 * Handles hits on a basic enemy. Each trigger contact lowers health by an amount chosen from the
 * other object's tag. Once health drops below zero, the enemy spawns explosion effects, updates
 * the shared counters on GameController and controlGun, may drop an item, and destroys itself in
 * the same call. Update only reacts to negative health, by disabling the collider and fading to
 * the die animation.
 */
using UnityEngine;

[System.Serializable]
public class enemy1Collision2 : MonoBehaviour
{
	public GameObject explosion;
	
	public GameObject explosionSound;
	
	public int points = 0;
	
	public GameObject pointsGui;
	
	public int health = 3;
	
	public GameObject[] Item;
	
	[System.NonSerialized]
	public static int damage = 0;
	
	private int starQ = 0;
	public virtual void Awake()
	{
	}
	public virtual void Update()
	{
		
		if (health < 0)
		{
			collider.enabled = false;
			animation.CrossFade("die");
		}
	}
	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "MachineBullet")
		{
			// With the default health of 3, four machine-bullet hits are needed because the death
			// check is health < 0 (3, 2, 1, 0, -1).
			this.health--;
		}
		if ((col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss" || col.gameObject.tag == "eater"))
		{
			health -= 99;
 			Instantiate(explosion, transform.position, transform.rotation);
			Instantiate(explosionSound, transform.position, transform.rotation);
		}
		if ((col.gameObject.tag == "BomeBullet" || col.gameObject.tag == "radiusBome"))
		{
			health -= 99;
			Instantiate(explosion, transform.position, transform.rotation);
			Instantiate(explosionSound, transform.position, transform.rotation);
		}
		if (col.gameObject.tag == "beam")
		{
			health -= 20;
		}
		if (col.gameObject.tag == "player")
		{
			GameObject.FindWithTag("player").GetComponent<controlGun>().restime();
		}
		if (health < 0 && col.gameObject.tag != "player")
		{
			GameObject.FindWithTag("player").GetComponent<controlGun>().timekillcount();
			controlGun.combo++;
		}
		if (health < 0)
		{
			collider.enabled = false;
 			Instantiate(explosion, transform.position, transform.rotation);
			Instantiate(explosionSound, transform.position, transform.rotation);
			if ((col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss"))
			{
				// This assigns zero to points before adding it, so a kill by contact with the
				// player or BeamBoss adds nothing here or further down. starQ of -5 plus 3 gives
				// -2, which blocks the drop.
				GameController.score += points = 0;
				starQ = -5;
			}
			starQ += 3;
			if ((UnityEngine.Random.Range(0, 3) == 0 && starQ >= 1))
			{
				dropQuest();
			}
			GameController.score += points;
			GameController.deadEnemy++;
			GameController.numLastBomb++;
			Vector3 position = transform.position;
			float y = (-1 * Time.smoothDeltaTime);
			position.y = y;
			transform.position = position;
			GameController.totalEnemies--;
			Destroy(this.gameObject);
		}
	}
	public virtual void dropQuest()
	{
		// Random.Range with int bounds excludes the maximum, so index is 0, 1 or 2 and Item needs
		// at least three entries.
		int index = UnityEngine.Random.Range(0, 3);
		
		Instantiate(Item[index], transform.position, transform.rotation);
	}
	public virtual void OnCollisionExit(Collision collisionInfo)
	{
	}
}
