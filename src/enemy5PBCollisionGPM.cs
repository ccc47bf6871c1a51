/*
 * Moves a carrier forward each frame, pins its height, and drives animations on the three objects
 * in monin. They play "idle" while the carrier homes on the player behind z -1.2, and "at" once it
 * reaches that line. Passing z 1, or touching the player or BeamBoss, removes it and decrements
 * totalEnemies without any score.
 */
using UnityEngine;

public class enemy5PBCollisionGPM : MonoBehaviour {
	
	public GameObject explosion;
	public GameObject hit;
	public GameObject hitbeam;
	public GameObject explosionSound;
	public int points;
	public GameObject pointsGui;
	public GameObject [] monin ;
	public GameObject target;
	public GameObject [] Item;
	public static int damage;
	private int starQ;
	public float closeDistance = 1.0f;
	public float speed = 2;
	private int dontDamageB;
	
	public virtual void  Awake ()
	{
	}

	public virtual void  lookplayer ()
	{
		// Each of the three passes translates again, so speed 2 moves the carrier 6 units per
		// second. monin needs at least three entries.
		for( var i = 0; i < 3; i++) {
			
			// Once all three are gone, speed 10 gives 30 units per second through the three
			// passes.
			if (monin[0]== null && monin[1] == null && monin[2] == null)
				speed = 10 ;			
			
			transform.Translate (Vector3.forward * speed * Time.deltaTime);
		
			if (transform.position.z < -1.2f) {
				target = GameObject.FindWithTag("player");
				Transform targetA = target.transform;
				transform.LookAt(targetA);
				if (monin[i] != null)
					monin[i].animation.CrossFade("idle");
			}
			
			// cut line villan
			if (transform.position.z >= -1.2f ) {
				if (monin[i] != null)
					monin[i].animation.CrossFade("at");	
				// This runs on every pass once the carrier is past the line.
				MovingCruve MonMove  = GetComponent<MovingCruve>();
				Destroy(MonMove);			
			}
		}
	}
		
	public virtual void Update ()
	{
		Vector3 vY = transform.position;
		vY.y = -0.02011265f;
		transform.position = vY;
		
		lookplayer();
					
		if (transform.position.z > 1 )  { 
		GameController.totalEnemies--;					
			Destroy(this.gameObject);	 }
	}
	
	public virtual void  OnTriggerEnter ( Collider  col  )
	{ 	
		if (col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss" )
		{
			GameController.totalEnemies--;					
			Destroy(gameObject);
		}
	}
}
