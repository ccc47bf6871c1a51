/*
 * Controls an enemy with 30 healthRay that waits for ControlSubmon.dontDamage. It then hides for 3
 * seconds, recentres at x 0 and rises, and afterwards throws Axe projectiles at the player on a
 * fireRate cooldown while behind z -5. Two helper coroutines each spawn one of mon3 and mon2 at
 * fixed points. The static valueRay counts instances: Awake raises it, and death or exiting past x
 * 11 lowers it. When it equals 2, the enemy stops attacking and turns toward the object tagged
 * "exit".
 */
using UnityEngine;
using System.Collections;

public class enemy6Collision : MonoBehaviour {
	
	public GameObject explosion;
	public GameObject hit;
	public GameObject hitbeam;
	public GameObject explosionSound;
	public int points;
	public GameObject pointsGui;
	public int healthRay = 30 ;
	public GameObject target;
	public GameObject [] Item;
	public static int damage;
	public Transform swpan ;
	private bool mon2true = false;
	private bool mon3true = false;
	private int starQ;
	public Transform other;
	public float closeDistance = 1.0f;
	private int dontDamageB;
	public float speed = 2;
	private float nextFire = 1;
	public GameObject Axe ;
	public GameObject mon2;
	public GameObject mon3;
	public float fireRate = 2.0f;
	public Transform hand ;
	public float provelocity = 2;	
	public GameObject Diamon;
	public GameObject spark;
	public GameObject explosionDie;
	public bool openStar;
	/// <summary>
	/// Static, reset to 1 by every Awake, and decremented on each death.
	/// </summary>
	public static int rayMon = 1;
	/// <summary>
	/// Shared by all instances; atBome and Update both branch on whether it equals 2.
	/// </summary>
	public static int valueRay;
	
	public virtual void Awake ()
	{			
		animation["idle"].wrapMode = WrapMode.Loop;			
		animation["hide"].wrapMode = WrapMode.Once;
		animation["up"].wrapMode = WrapMode.Once;	
		valueRay++;
		
		// Layer 1 is above the -1 of "up" and "idle", so "at" overrides them when played.
		animation["at"].layer = 1 ;
		animation["up"].layer = -1 ;
		animation["idle"].layer = -1 ;
			
		starQ= 0;
		rayMon = 1;		
		dontDamageB = 0;
	}
	
	/// <summary>
	/// openStar is set before the first yield, so Update cannot start this twice. Timeline from the
	/// start: at 0.5 s the collider turns off and hide begins; at 3.5 s mon3 spawns and the enemy
	/// moves to x 0; at 4.5 s mon2 spawns and dontDamageB becomes 2.
	/// </summary>
	public virtual IEnumerator  runSwim ()
	{ 
	
		openStar = true;
		
		yield return new WaitForSeconds (0.5f);
		
		StartCoroutine (Mon2deploy());
		StartCoroutine (Mon3deploy());

		collider.enabled = false;
		
		StartCoroutine (hide());
	}
	
	public virtual IEnumerator  hide ()
	{
		animation.Stop("idle");
		animation.Play ("hide");
		
		yield return new WaitForSeconds(3);
		
		animation.Stop("hide");
		
		Vector3 pos = transform.position;
		pos.x = 0;
		transform.position = pos;
		
		target = GameObject.FindWithTag("player");
		Transform targetA = target.transform;
			
		transform.LookAt(targetA);
		
		animation.CrossFade("up");
		
		yield return new WaitForSeconds(1);
		// atBome waits for the value 2, so no axe is thrown before this point.
		dontDamageB = 2;

	}
	
	public virtual IEnumerator Mon3deploy()
	{
		yield return new WaitForSeconds(3);
		// These flags limit each helper to one spawn per instance.
		if (mon3true == false)
		{		
			Instantiate(mon3,new Vector3(-2,-0.2f, -10.4f),transform.rotation);
			 mon3true = true;
		}
	}
	public virtual IEnumerator Mon2deploy()
	{
		yield return new WaitForSeconds(4);
		if (mon2true == false)
		{		
			Instantiate(mon2,new Vector3(2,-0.2f, -10.4f),transform.rotation);
			 mon2true =true;
		}
	}
	public virtual void  atBome ()
	{
		if ( dontDamageB == 2) {
			// The collider turns back on here after runSwim disabled it.
			collider.enabled = true;
			if (valueRay != 2) {
			
				target = GameObject.FindWithTag("player");
				Transform targetA = target.transform;			
		
				transform.LookAt(targetA);				
			
				// nextFire starts at 1, so the first throw waits until Time.time passes 1. Each
				// throw then pushes the next one fireRate seconds ahead, 2 by default.
				if (Time.time > nextFire ) {
					nextFire = Time.time + fireRate;	
				
					animation.Play("at");	
				
					Instantiate(spark,hand.position,transform.rotation);	
					Instantiate (explosionSound, transform.position, transform.rotation);
				
					// The local velocity is (0, provelocity, provelocity). With 2, the axe leaves
					// forward and upward at about 2.83 units per second. The Axe prefab needs a
					// Rigidbody on itself or a child.
					GameObject axegun = (GameObject) Instantiate (Axe,hand.position,transform.rotation);		
				
					((Rigidbody)axegun.GetComponentInChildren ( typeof (Rigidbody))).velocity = transform.TransformDirection(new Vector3(0,provelocity,provelocity));
				
				}	
			} 			
		}
	}
	
	public virtual void  Update ()
	{ 
		// Polled each frame; openStar stops the coroutine from restarting.
		if (ControlSubmon.dontDamage == true && openStar == false)  { 
			StartCoroutine (runSwim());
		}
		
		if  (healthRay > 0) {
			if  (transform.position.z < -5 ) {				
				atBome ();
			}
		}
		
		if (transform.position.x > 11)
		{	
			MovingMoninDiamon.mmon = 6;	
			// Leaving at x above 11 takes this enemy off the shared count, as a death does.
			valueRay-- ;
			Destroy(this.gameObject);			
		}
		// Ahead of z -5, atBome is not called, so the enemy rests in "idle".
		if (healthRay > 0  )  {
			if ( transform.position.z >= -5 ) ////////////////////////////////////// cut line ray
			{
				animation.Stop("at");
				animation.CrossFade("idle");	
			}		
		}	
		if ( valueRay == 2 ) {
			animation.Stop("at");
			animation["idle"].layer = 2 ;
			animation.CrossFade("idle");	
			
			
			GameObject monT = GameObject.FindWithTag("exit");
            Transform targetA = monT.transform;
			Vector3 direction = targetA.position - transform.position;
            // Scaling by deltaTime changes only the length, so LookRotation snaps fully toward the
            // exit each frame.
            direction *= Time.deltaTime;
            Quaternion rotation = Quaternion.LookRotation(direction);
            transform.rotation = rotation;		
		} 
		// Logs the shared count every frame.
		print(valueRay);
		if (healthRay <= 0)
		{
			collider.enabled = false;	
			animation.CrossFade("die");	
			transform.Translate(Vector3.zero );						
		}
	}
	
	public virtual void  OnTriggerEnter ( Collider  col  )
	{ 	
		if (col.gameObject.tag == "MachineBullet")
		{
			healthRay -- ;	
		}
		
		if (col.gameObject.tag == "BomeBullet" || col.gameObject.tag == "radiusBome" )
		{
			healthRay -= 10;
			Instantiate (explosion, transform.position, transform.rotation);
			Instantiate (explosionSound, transform.position, transform.rotation);

		}
		
		if (col.gameObject.tag == "beam" )
		{
			healthRay -= 20;
		}
		
		// If node is destroyed.
		if (healthRay <= 0 )
		{
			// Death here happens at zero. From 30, three bomb hits (3 × 10) or two beam hits (20 +
			// 20, giving -10) finish it.
			valueRay--;
			collider.enabled = false;	
			Instantiate ( explosionDie , hand.position , transform.rotation);
			Instantiate (explosionSound, transform.position, transform.rotation);
			
			if (col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss" )
			{
				GameController.score +=  points =0 ;
				// After -5 plus the 3 added below, starQ is -2, so a ramming kill drops nothing
				// and scores zero points.
				starQ = -5;	
			}
			
			starQ +=3;				
			// starQ is 0 after Awake, so a normal kill brings it to exactly 3 and always drops
			// Diamon.
			if ( starQ == 3 )	
			{
				 dropQuest();					
			}
			
			GameController.score += points;
			rayMon--;
			GameController.MonDimon--;				
			GameController.deadEnemy++;
			GameController.numLastBomb++;	
			GameController.totalEnemies--;		
			
 			Destroy (gameObject); 
		}
	}
	public virtual void  dropQuest (){  Instantiate(Diamon,transform.position,transform.rotation);  }
	
	public virtual void OnCollisionExit ( Collision collisionInfo  ){
	}
}
