/*
 * Tracks an enemy's health from trigger contacts and removes the enemy when health falls below
 * zero. On removal it adds its points to GameController's score, updates the kill counters and
 * notifies the player's controlGun. Update keeps the idle animation playing only while health is
 * positive.
 */
using UnityEngine;

[System.Serializable]
public class enemy2Collision : MonoBehaviour
{
	public GameObject explosion;
	
	public GameObject hit;
	
	public GameObject hitbeam;
	
	public GameObject explosionSound;
	
	public int points = 0;
	
	public GameObject pointsGui;
	
	public int health = 3;
	
	public GameObject[] Item;
	
	
	private int starQ = 0;
	public virtual void Awake()
	{
	}
	public virtual void Update()
	{
		
		if (health > 0)
		{
			animation.CrossFade("idle");
		}
	}
	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "MachineBullet")
		{
			this.health--;
		}
		if ((col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss"))
		{
			health -= 99;
 			Instantiate(explosion, transform.position, transform.rotation);
			Instantiate(explosionSound, transform.position, transform.rotation);
		}
		if (col.gameObject.tag == "BomeBullet")
		{
			health -= 99;
			Instantiate(explosion, transform.position, transform.rotation);
			Instantiate(explosionSound, transform.position, transform.rotation);
		}
		if (col.gameObject.tag == "beam")
		{
			// A beam hit takes the default health of 3 straight to -2, so one beam kills, while
			// machine bullets need four hits.
			health -= 5;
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
			Instantiate(explosion, transform.position, transform.rotation);
			Instantiate(explosionSound, transform.position, transform.rotation);
			if ((col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss"))
			{
				// Points is zeroed and then added, so a player or BeamBoss kill scores nothing.
				// starQ ends at -2, so no drop roll can pass.
				GameController.score += points = 0;
				starQ = -5;
			}
			starQ += 3;
			if ((UnityEngine.Random.Range(0, 3) == 0 && starQ >= 1))
			{
				dropQuest();
			}
			GameController.score += points;
			collider.enabled = false;
			GameController.deadEnemy++;
			GameController.numLastBomb++;
			GameController.totalEnemies--;
			Destroy(this.gameObject);
		}
	}
	public virtual void dropQuest()
	{
		
	}
	public virtual void OnCollisionExit(Collision collisionInfo)
	{
		// Logs the name of each object whose physics contact with this enemy ends.
		print((("No longer in contact with " + collisionInfo.transform.name)));
	}
}
