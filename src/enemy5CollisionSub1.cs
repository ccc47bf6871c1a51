/*
 * Drives one enemy that flies forward each frame, keeps its x between -2 and 0.9, turns toward the
 * object tagged "player" once past z -2, and crossfades to "at" within 4 units of it. Trigger hits
 * lower health by tag. Once health falls below zero, the enemy explodes, updates the static
 * counters on GameController and controlGun, may drop one of three items, and destroys itself.
 */
using UnityEngine;

public class enemy5CollisionSub1 : MonoBehaviour {
	
	public GameObject explosion;
	public GameObject hit;
	public GameObject hitbeam;
	public GameObject explosionSound;
	public int points;
	public GameObject pointsGui;
	/// <summary>
	/// The enemy dies only below zero. With the default 3, three MachineBullet hits leave it at 0
	/// and alive, and a fourth brings it to -1 and destroys it.
	/// </summary>
	public int health = 3;
	private GameObject target;
	public GameObject [] Item;
	public static int damage;
	/// <summary>
	/// Per-instance drop score that starts at 0. A kill raises it to 3, or to -2 when the killer is
	/// tagged player or BeamBoss.
	/// </summary>
	private int starQ;
	public float closeDistance = 1.0f;
	public float speed = 2;
	private int dontDamageB;
	
	public virtual void Awake ()
	{
	}
	
	/// <summary>
	/// Called from Update each frame. A health of exactly 0 takes neither branch.
	/// </summary>
	public virtual void  lookplayer ()
	{
		transform.Translate (Vector3.forward * speed * Time.deltaTime);
		
		if (health > 0) {  
			if (transform.position.z < -2) {
	
				// While homing, the enemy drifts toward +x at 0.3 units per second in world space.
				transform.Translate(0.3f * Time.deltaTime, 0, 0, Space.World); 
			
				target = GameObject.FindWithTag("player");
				Transform targetA = target.transform;
				transform.LookAt(targetA); 
			}
		}	
				
		if (health < 0 ) {
			if ( transform.position.z >= -2 ) {
			
				transform.LookAt(null);
			
				MovingCruve MonMove  = GetComponent<MovingCruve>();
				Destroy(MonMove);
			}
		}
	}
		
	public virtual void Update ()
	{
		// Clamping runs before lookplayer, so x is within [-2, 0.9] when each frame's movement
		// starts.
		float x = Mathf.Clamp(transform.position.x, -2.0f , 0.9f);				
		Vector3 vX = transform.position;
		vX.x = x;
		transform.position = vX;
		
		if (transform.position.x >  10 || transform.position.z > 5)
			Destroy(this.gameObject);	
		
		lookplayer();
		target = GameObject.FindWithTag("player");
		Transform ath = target.transform;
		
		if (ath) { float thhd = Vector3.Distance(ath.position , transform.position);
			if (thhd < 4) {animation.CrossFade("at");}
		}
		
		if (health < 0) 
		{
			animation.Stop("idle");
			collider.enabled = false;	
			transform.Translate(Vector3.zero);		
			animation.CrossFade("die");						
			transform.LookAt(null);
		}
	}
	
	public virtual void  OnTriggerEnter ( Collider  col  )
	{ 	
		if (col.gameObject.tag == "MachineBullet")
		{
			health--;	
		}
	
		if (col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss" )
		{
			// Subtracting 99 takes any health up to 98 below zero in one contact.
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
		
		// restime runs on every player contact, before the death check and whatever the health.
		if (col.gameObject.tag == "player" )
			GameObject.FindWithTag("player").GetComponent<controlGun>().restime();
		
		// Kill credit and combo are added only when the finishing collider is not the player.
		if (health < 0 && col.gameObject.tag != "player")
		{
			GameObject.FindWithTag("player").GetComponent<controlGun>().timekillcount();
			controlGun.combo++;		
		}
		
		// If node is destroyed.
		if (health < 0 )
		{
			Instantiate (explosion,transform.position, transform.rotation);
			Instantiate (explosionSound, transform.position, transform.rotation);
			
			if (col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss" )
			{
				// This assigns zero to points and adds that zero, so the later score addition also
				// adds nothing for a ramming kill.
				GameController.score +=  points =0 ;
				starQ = -5;	
			}
			
			starQ +=3;
			// The int overload excludes the max, so this is a one-in-three roll. The drop also
			// needs starQ positive: it is 3 after a normal kill and -2 after a ramming kill.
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
		// drop Item
		int randItem = Random.Range(0,3);
		// The index runs from 0 to 2, so Item needs at least three entries.
		Instantiate(Item[randItem],transform.position,transform.rotation);
	}
	
	public virtual void OnCollisionExit ( Collision collisionInfo  ){
	}
}
