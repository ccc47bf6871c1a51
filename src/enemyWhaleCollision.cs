/*
 * Controls one enemy that holds position facing the player with the idle animation while z is
 * below -3.5. From -3.5 onward it plays the attack animation, charges forward at 5 units per
 * second and removes its MovingCruve component. Trigger hits nearer than z = -10 reduce health by
 * tag. A killing hit updates controlGun and the GameController counters and may drop a pickup,
 * while the object itself is destroyed by Update because health stays below zero.
 */
using UnityEngine;

[System.Serializable]
public class enemyWhaleCollision : MonoBehaviour
{

public GameObject explosion;
    public GameObject explosionSound;
	
	public int points;
	public GameObject pointsGui;
	/// <summary>
	/// From 3, a single icebreak hit (-12) or beam hit (-17) kills, while MachineBullet needs four
	/// hits to go below zero.
	/// </summary>
	public int health = 3;
    public GameObject[] Item;
    public static int damage;
    private int starQ;

    public float standbyAt;

    
    void Awake()
    {
        starQ = 0;
    }



	public void lookplayer(  ) {
  
	 
if(health>0)
{
    if (transform.position.z < -3.5f) {
    GameObject target = GameObject.FindWithTag("player");
    Transform targetRotation = target.transform;
    transform.LookAt(targetRotation);
    animation.Play("idle");
   }
}
if(transform.position.z >= -3.5f) {
    animation.Play("at");
    transform.Translate(Vector3.forward * 5 * Time.deltaTime); 
    MovingCruve s = GetComponent<MovingCruve>();
    Destroy (s);
  
}

}
	
	 void Update(){


lookplayer();

if(health<0)
{
    Destroy(gameObject);
       
}
}

	void OnTriggerEnter(  Collider col  ){
	   if(transform.position.z > -10 )
	   {
    if(col.gameObject.tag == "MachineBullet"){
      health -= 1 ;
     
    }
            if (col.gameObject.tag == "icebreak")
            {
                health -= 15;
            }
	 if(col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss"){
		health -=99 ;
		Instantiate(explosion, transform.position, transform.rotation);
        Instantiate(explosionSound, transform.position, transform.rotation);
		}
		
		if(col.gameObject.tag == "BomeBullet" || col.gameObject.tag =="radiusBome"){
		health -=99 ;
			Instantiate(explosion, transform.position, transform.rotation);
        Instantiate(explosionSound, transform.position, transform.rotation);
	
		}
		
		if(col.gameObject.tag == "beam" ){
		health -=20;
		}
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
        // The collider is disabled first, so no later trigger repeats this bookkeeping before
        // Update destroys the object.
        if (health < 0 ) {
        collider.enabled = false;
    GameController.totalEnemies -= 1;
	 Instantiate(explosion, transform.position, transform.rotation);
        Instantiate(explosionSound, transform.position, transform.rotation);
            if (col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss")
            {
                GameController.score += points = 0;
				starQ = -5;
            }

            // starQ goes from 0 to 3 on a normal kill, or from -5 to -2 after a player or BeamBoss
            // contact, which blocks the drop.
            starQ += 3;

            if (Random.Range(0, 3) == 0 && starQ >= 1)
            {
                dropQuest();
            }

            GameController.score += points;
			GameController.deadEnemy++;
			GameController.numLastBomb++;	
        }
	}
	
	
	 void dropQuest() {
		
		// Gives index 0 or 1, so Item needs at least two prefabs.
		var Itemrd2= Random.Range(0,2);
		

		Instantiate(Item[Itemrd2], transform.position, transform.rotation);

     
    }
	
	

void  OnCollisionExit (Collision collisionInfo){
   
}
}
