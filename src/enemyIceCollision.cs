/*
 * Handles damage for an ice enemy with 15 health, hit through both triggers and solid contact.
 * Trigger damage counts only while z is above -10; collisions have no such limit. At zero or
 * below, either path spawns the explosion and rolls a drop; the trigger path destroys the object
 * at once, the collision path after 2 seconds. Update turns off the collider of a dead body and
 * removes any body that falls below y -0.5.
 */
using UnityEngine;

[System.Serializable]
public class enemyIceCollision : MonoBehaviour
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
		// Once health is zero or below, the collider is disabled so no further hits register.
		if (this.health <= 0)
		{
			this.collider.enabled = false;
			this.rigidbody.isKinematic = false;
		}
		// Falling below y -0.5 removes the body.
		if (this.transform.position.y < -0.5f)
		{
			Destroy(this.gameObject);
		}
		// Set every frame, so physics moves the body whatever its health.
		this.rigidbody.isKinematic = false;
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
			if (col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss")
			{
				this.health -= 99;
				Instantiate(this.explosion, this.transform.position, this.transform.rotation);
				Instantiate(this.explosionSound, this.transform.position, this.transform.rotation);
			}
			if (col.gameObject.tag == "BomeBullet" || col.gameObject.tag == "radiusBome")
			{
				this.health -= 99;
				Instantiate(this.explosion, this.transform.position, this.transform.rotation);
				Instantiate(this.explosionSound, this.transform.position, this.transform.rotation);
			}
			if (col.gameObject.tag == "beam")
			{
				this.health -= 20;
			}
		}
		// Here death is zero or below, so 15 health takes fifteen MachineBullets, while one bomb,
		// player, BeamBoss or beam hit is enough on its own.
		if (this.health <= 0)
		{
			Instantiate(this.explosion, this.transform.position, this.transform.rotation);
			Instantiate(this.explosionSound, this.transform.position, this.transform.rotation);
			// A player or BeamBoss kill zeroes points and leaves starQ at -2, so the drop check
			// fails.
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
	}
	
	public enemyIceCollision()
	{
		this.health = 15;
		this.standbyAt = -1.5f;
	}
	
	/// <summary>
	/// Same damage as the trigger path, with no z limit.
	/// </summary>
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
			this.health -= 99;
			Instantiate(this.explosion, this.transform.position, this.transform.rotation);
			Instantiate(this.explosionSound, this.transform.position, this.transform.rotation);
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
			Destroy(this.gameObject, 2);
		}
	}
}
