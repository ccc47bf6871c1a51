/*
 * Moves an enemy forward each frame with x held in [-1, 0.9], and turns it toward the player only
 * after it passes below z -2.5. Trigger hits lower health by tag. Below zero, it plays "die",
 * explodes, updates the score and kill counters, may drop an item, and destroys itself. Exiting
 * past z 1 destroys it without touching any counter.
 */
using UnityEngine;

public class enemy5PBCollision1 : MonoBehaviour {
	
	public GameObject explosion;
	public GameObject hit;
	public GameObject hitbeam;
	public GameObject explosionSound;
	public int points;
	public GameObject pointsGui;
	public int health ;
	public GameObject target;
	public GameObject [] Item;
	public static int damage;
	private int starQ;
	public float closeDistance = 1.0f;
	public float speed = 2;
	private int dontDamageB;
	
	public virtual void Awake ()
	{
	}
	
	public virtual void  lookplayer ()
	{
		transform.Translate (Vector3.forward * speed * Time.deltaTime);
		
		// A health of exactly 0 skips homing, and the enemy keeps moving forward.
		if (health > 0) {  
			if (transform.position.z < -2.5f) {
				target = GameObject.FindWithTag("player");
				Transform targetA = target.transform;
				transform.LookAt(targetA);
			}
		}
	}
		
	public virtual void Update ()
	{
		float x = Mathf.Clamp(transform.position.x, -1.0f , 0.9f);				
		Vector3 vX = transform.position;
		vX.x = x;
		transform.position = vX;
		
		lookplayer();	
					
		if (transform.position.z > 1 )
			Destroy(this.gameObject);	
	}
	
	public virtual void  OnTriggerEnter ( Collider  col  )
	{ 	
		if (col.gameObject.tag == "MachineBullet")
		{
			health--;	
		}
	
		if (col.gameObject.tag == "player")
			GameObject.FindWithTag("player").GetComponent<controlGun>().restime();
		
		// Subtracting 99 takes any health under 99 below zero in one contact.
		if (col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss" )
		{
			health -= 99;
			Instantiate (explosion, transform.position, transform.rotation);
			Instantiate (explosionSound, transform.position, transform.rotation);
		}
		if (col.gameObject.tag == "BomeBullet" || col.gameObject.tag == "radiusBome" )
		{
			health -= 99;
			Instantiate (explosion, transform.position, transform.rotation);
			Instantiate (explosionSound, transform.position, transform.rotation);
		}
		if (col.gameObject.tag == "beam" )
		{
			health -= 20;
		}
		
		// This check runs before the death block, so kill credit and combo are added for every
		// non-player kill.
		if (health < 0 && col.gameObject.tag != "player")
		{
			GameObject.FindWithTag("player").GetComponent<controlGun>().timekillcount();
			controlGun.combo++;		
		}
		
		if (health < 0) 
		{
			collider.enabled = false;	
			transform.Translate(Vector3.zero);			
			animation.CrossFade("die");						
			transform.LookAt(null);
			
			Instantiate (explosion,transform.position, transform.rotation);
			Instantiate (explosionSound, transform.position, transform.rotation);
			
			if (col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss" )
				GameController.score +=  points =0 ;
		
			// The int max is excluded, so this is a one-in-three roll, further gated by starQ
			// being positive.
			if (Random.Range(0,3) == 0)	
			{
				if ( starQ >= 1)
				{			
					dropQuest();					
				}
			}
														
			GameController.score += points;
			GameController.MonDimon--;				
			GameController.deadEnemy++;
			GameController.numLastBomb++;	
																		
			Destroy (gameObject);					
		}
	}
	
	public virtual void  dropQuest ()
	{
		// The int max is excluded, so this always picks Item[0].
		int randItem = Random.Range(0,1);
		Instantiate(Item[randItem],transform.position,transform.rotation);

	}
	
	public virtual void OnCollisionExit ( Collision collisionInfo  ){
	}
}
