/*
 * Handles damage for a larger ice enemy with 15 health, hit through both triggers and solid
 * contact. Triggers count only while z is above -10 and hit harder: bombs cost 15 and are
 * destroyed, beam 24, and an icegp contact costs 99 like the player's. Either path, once health
 * reaches zero or below, spawns the explosion, may drop an item and destroys the object at once;
 * only the trigger path adds 3 to controlGun.combo.
 */
using UnityEngine;

[System.Serializable]
public class enemyIceCollisionBig : MonoBehaviour
{
	public GameObject explosion;
	
	public GameObject explosionSound;
	
	public int points;
	
	public GameObject pointsGui;
	
	public int health = 15;
	
	public GameObject[] Item;
	
	[System.NonSerialized]
	public static int damage;
	
	private int starQ;
	
	public float standbyAt = -1.5f;
	
	public virtual void Awake()
	{
	}
	
	public virtual void Update()
	{
		// Update only reacts to death, turning the collider off and handing the rigidbody to
		// physics.
		if (this.health <= 0)
		{
			this.collider.enabled = false;
			this.rigidbody.isKinematic = false;
		}
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		if (this.transform.position.z > -10)
		{
			if (col.gameObject.tag == "MachineBullet")
			{
				this.health--;
				Destroy(col.gameObject);
			}
			if (col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss" || col.gameObject.tag == "icegp")
			{
				this.health -= 99;
				Instantiate(this.explosion, this.transform.position, this.transform.rotation);
				Instantiate(this.explosionSound, this.transform.position, this.transform.rotation);
			}
			if (col.gameObject.tag == "BomeBullet" || col.gameObject.tag == "radiusBome")
			{
				// One trigger bomb takes 15 health to 0, which already counts as a kill since the
				// check is zero or below.
				this.health -= 15;
				Instantiate(this.explosion, this.transform.position, this.transform.rotation);
				Instantiate(this.explosionSound, this.transform.position, this.transform.rotation);
				Destroy(col.gameObject);
			}
			if (col.gameObject.tag == "beam")
			{
				this.health -= 24;
			}
		}
		if (this.health <= 0)
		{
			controlGun.combo += 3;
			Instantiate(this.explosion, this.transform.position, this.transform.rotation);
			Instantiate(this.explosionSound, this.transform.position, this.transform.rotation);
			// Player or BeamBoss kills zero points and leave starQ at -2, which fails the drop
			// check.
			if (col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss")
			{
				GameController.score += this.points = 0;
				this.starQ = -5;
			}
			this.starQ += 3;
			if (Random.Range(0, 3) == 0)
			{
				if (this.starQ >= 1)
				{
					this.dropQuest();
				}
			}
			Destroy(this.gameObject);
		}
	}
	
	public virtual void dropQuest()
	{
		// Range(0, 3) picks index 0, 1 or 2, so Item needs at least three prefabs.
		int Item = UnityEngine.Random.Range(0, 3);
		Instantiate(this.Item[Item], this.transform.position, this.transform.rotation);
	}
	
	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "MachineBullet")
		{
			this.health--;
			Destroy(collision.gameObject);
		}
		if (collision.gameObject.tag == "player" || collision.gameObject.tag == "BeamBoss")
		{
			this.health -= 99;
			Instantiate(this.explosion, this.transform.position, this.transform.rotation);
			Instantiate(this.explosionSound, this.transform.position, this.transform.rotation);
		}
		if (collision.gameObject.tag == "BomeBullet" || collision.gameObject.tag == "radiusBome")
		{
			// A colliding bomb costs only 10, so from 15 it leaves 5 and a second bomb is needed.
			this.health -= 10;
			Instantiate(this.explosion, this.transform.position, this.transform.rotation);
			Instantiate(this.explosionSound, this.transform.position, this.transform.rotation);
			Destroy(collision.gameObject);
		}
		if (collision.gameObject.tag == "beam")
		{
			this.health -= 20;
		}
		if (this.health <= 0)
		{
			Instantiate(this.explosion, this.transform.position, this.transform.rotation);
			Instantiate(this.explosionSound, this.transform.position, this.transform.rotation);
			if (collision.gameObject.tag == "player" || collision.gameObject.tag == "BeamBoss")
			{
				GameController.score += this.points = 0;
				this.starQ = -5;
			}
			this.starQ += 3;
			if (Random.Range(0, 3) == 0)
			{
				if (this.starQ >= 1)
				{
					this.dropQuest();
				}
			}
			Destroy(this.gameObject);
		}
	}
	
	public enemyIceCollisionBig()
	{
		this.health = 15;
		this.standbyAt = -1.5f;
	}
}
