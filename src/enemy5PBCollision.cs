/*
 * Runs an enemy that moves forward each frame with x held in [-1, 0.9]. It faces the player and
 * plays "at" while ahead of z -2.5, and crossfades to "idle" at z -2 or below. Trigger hits lower
 * health by tag. Below zero, it plays "die", explodes, updates the GameController counters, may
 * drop an item, and destroys itself; passing z 1 also removes it and lowers totalEnemies.
 */
using UnityEngine;

public class enemy5PBCollision : MonoBehaviour {
	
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
	
	/// <summary>
	/// Between z -2.5 and -2 both branches run in order, so "idle" is the last crossfade requested
	/// that frame. For example, at z -2.2 it faces the player and then idles.
	/// </summary>
	public virtual void  lookplayer ()
	{
		transform.Translate (Vector3.forward * speed * Time.deltaTime);
		
		if (health > 0) {  
			if (transform.position.z > -2.5f) {
				target = GameObject.FindWithTag("player");
				Transform targetA = target.transform;
				transform.LookAt(targetA);
				animation.CrossFade("at");
			}
		}
		if ( transform.position.z <= -2.0f ) {
			animation.CrossFade("idle");	
			transform.LookAt(null);		
		}			
	}
		
	public virtual void Update ()
	{
		float x = Mathf.Clamp(transform.position.x, -1.0f , 0.9f);				
		Vector3 vX = transform.position;
		vX.x = x;
		transform.position = vX;
		
		lookplayer();	
					
		// Leaving past z 1 decrements totalEnemies, the same as a kill.
		if (transform.position.z > 1 )  {
			GameController.totalEnemies--;
			Destroy(this.gameObject);	 }
	}
	
	public virtual void  OnTriggerEnter ( Collider  col  )
	{ 	
		if (col.gameObject.tag == "MachineBullet")
		{
			health--;	
		}
	
		// restime runs for every player contact, whatever the health.
		if (col.gameObject.tag == "player")
			GameObject.FindWithTag("player").GetComponent<controlGun>().restime();
		
		if (col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss" )
		{
			// Subtracting 99 takes any health under 99 below zero in one contact.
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
		
		if (health < 0) 
		{
			collider.enabled = false;	
			transform.Translate(Vector3.zero);			
			animation.CrossFade("die");						
			transform.LookAt(null);
			
			// Kill credit and combo go only to kills not made by the player.
			if (health < 0 && col.gameObject.tag != "player")
			{
				GameObject.FindWithTag("player").GetComponent<controlGun>().timekillcount();
				controlGun.combo++;		
			}
			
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
			GameController.totalEnemies--;					
																		
			Destroy (gameObject);					
		}
	}
	
	public virtual void  dropQuest ()
	{
		// Random.Range(0,1) with ints always yields 0, so Item[0] is the only drop.
		int randItem = Random.Range(0,1);
		Instantiate(Item[randItem],transform.position,transform.rotation);

	}
	
	public virtual void OnCollisionExit ( Collision collisionInfo  ){
	}
}
