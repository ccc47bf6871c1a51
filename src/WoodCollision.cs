/*
 * Destructible obstacle that keeps a fixed height every frame and loses health when tagged objects
 * enter its trigger. Damage for each tag is applied first. Once health is below zero, the object
 * spawns explosion effects, may drop a random item, adds to the static GameController counters and
 * destroys itself. Contact with the player also calls restime on the player's controlGun and
 * cancels the score and money reward.
 */
using UnityEngine;

[System.Serializable]
public class WoodCollision : MonoBehaviour{
	[SerializeField]
	public GameObject explosion;
	[SerializeField]
	public GameObject hit;
	[SerializeField]
	public GameObject hitbeam;
	[SerializeField]
	public GameObject explosionSound;
	[SerializeField]
	public int points;
	[SerializeField]
	public GameObject pointsGui;
	[SerializeField]
	public int health;
	[SerializeField]
	public int shell;
	[SerializeField]
	public GameObject[] Item;
	/// <summary>
	/// Drop eligibility: a player kill sets it to -5 and then adds 3, leaving -2, so that kill can
	/// never drop an item; any other kill on a fresh object reaches 3.
	/// </summary>
	private int starQ;
	public WoodCollision (){
		// Health has to fall below zero, so a fresh object needs four MachineBullet hits: 3, 2, 1,
		// 0, -1.
		health = 3;
	}
	
	public virtual void Awake (){
	}
	
	public virtual void Update (){
		Vector3 position = transform.position;
		position.y = 0.06361055f;
		transform.position = position;
	}
	
	public virtual void OnTriggerEnter (Collider col){
		if (col.gameObject.tag == "MachineBullet") { 
			health--; 
		}
		if (col.gameObject.tag == "player") { 
			GameObject.FindWithTag("player").GetComponent<controlGun>().restime(); 
		}
		if (col.gameObject.tag == "player") { 
			health -= 99; 
		}
		if (col.gameObject.tag == "BomeBullet" || col.gameObject.tag == "radiusBome") { 
			health -= 10; 
		}
		if (col.gameObject.tag == "beam") { 
			health -= 20; 
		}
		if (col.gameObject.tag == "guard") { 
			health -= 99; 
		}
		// Only kills from tags other than player count toward the controlGun kill timing and the
		// static combo.
		if (health < 0 && col.gameObject.tag != "player") { 
			GameObject.FindWithTag("player").GetComponent<controlGun>().timekillcount(); 
			controlGun.combo++; 
		}
		if (health < 0) { 
			if (col.gameObject.tag == "player") { 
				// Assigns 0 to points and shell, so the reward additions further down add nothing
				// for a player kill.
				GameController.score += points = 0; 
				GameController.money += shell = 0; 
				starQ = -5; 
			}
			starQ += 3; 
			Instantiate(explosion,transform.position,transform.rotation); 
			Instantiate(explosionSound,transform.position,transform.rotation); 
			// Random.Range with int bounds excludes the upper bound and returns 0, 1 or 2, which
			// gives a one in three drop chance.
			if (Random.Range(0,3) == 0 && starQ >= 1) { 
				dropQuest(); 
			}
			GameController.score += points; 
			GameController.totalEnemies -= 1; 
			GameController.deadEnemy++; 
			GameController.money += shell; 
			GameController.numLastBomb++; 
			Destroy(gameObject); 
		}
	}
	
	public virtual void dropQuest (){
		// The index is 0 to 2, so Item needs at least three entries.
		int itemIndex = Random.Range(0,3);
		Instantiate(Item[itemIndex],transform.position,transform.rotation);
	}
	public virtual void Main (){
	}
}
