/*
 * Drives one small enemy that advances along its local forward axis, turns to face the object
 * tagged player once it is nearer than z = -5.41, and switches between idle and attack animations
 * by depth and health. Trigger hits lower health by tag. Once health falls below zero, the same
 * trigger call reports the kill to the player's controlGun, updates the static GameController
 * counters, may spawn a pickup from Item and destroys the enemy. Score and drops are withheld when
 * the killing contact is the player or BeamBoss.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class enemyMonbabyCollision : MonoBehaviour
{

public GameObject explosion;
	public GameObject hit;
	 public GameObject hitbeam;
    public GameObject explosionSound;
	
	public int points;
	public GameObject pointsGui;
	/// <summary>
	/// Death needs health below zero, so from 3 it takes four MachineBullet hits (3, 2, 1, 0, -1),
	/// while a single beam hit (-17) is enough.
	/// </summary>
	public int health = 3;
	public GameObject[] Item;
    public static int damage;
    private int starQ;

    private GameObject target;


    public IEnumerator startAnim()
    {
        animation.Play("idle");
        yield return new WaitForSeconds(0.2f);
    }
	

    void Start()
    {
        StartCoroutine(startAnim());
        starQ = 0;
    }
	
	
	 void Update(){
	  if(transform.position.z < -5.41f){

     
	 
target = GameObject.FindWithTag("player");
    transform.LookAt(target.transform);
    }

        transform.Translate(0,0,1 * Time.smoothDeltaTime);



        if (transform.position.z <= -1.5f || health <= 0)
        {
            animation.CrossFade("idle");
        }
        else
        {
            animation.CrossFade("at");
        }

      
        if (health < 0)
        {
            collider.enabled = false;
            Destroy(gameObject);
        }

    }
	
	void OnTriggerEnter(  Collider col  ){
	   // Hits count only nearer than z = -10; the player-contact and kill checks below run
	   // either way.
	   if(transform.position.z > -10 )
	   {
    if(col.gameObject.tag == "MachineBullet"){
      health -= 1 ;
    }
	 if(col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss"){
		health -=99 ;
		Instantiate(explosion, transform.position, transform.rotation);
        Instantiate(explosionSound, transform.position, transform.rotation);
		animation.CrossFade("die");
		}
		
		if(col.gameObject.tag == "BomeBullet" || col.gameObject.tag =="radiusBome"){
		health -=99 ;
			Instantiate(explosion, transform.position, transform.rotation);
        Instantiate(explosionSound, transform.position, transform.rotation);
        animation.CrossFade("die");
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


       if (health < 0)
       {
			Instantiate(explosion, transform.position, transform.rotation);
            Instantiate(explosionSound, transform.position, transform.rotation);

            if (col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss")
            {
                // The assignment zeroes points, so this line and the later score add both
                // contribute nothing; starQ = -5 becomes -2 after the += 3, which blocks the drop.
                GameController.score += points = 0;
				starQ = -5;
            }
		
		starQ += 3;
		// Random.Range(0,3) on ints yields 0, 1 or 2, so this is a one-in-three drop chance on a
		// normal kill.
		if(Random.Range(0,3) == 1 && starQ >= 1)
		{
			dropQuest ();
		}

            

         GameController.score += points;
		GameController.deadEnemy++;
		GameController.numLastBomb++;		
        Destroy(gameObject);
		
        }
	}
	
	
	 void dropQuest() {
		
       // The integer index runs from 0 to 4, so Item must hold at least five prefabs.
       var Itemrd2 = Random.Range(0,5);
		
		
		Instantiate(Item[Itemrd2], transform.position, transform.rotation);
      
    }
	
	
void  OnCollisionExit (Collision collisionInfo){
   
}
}
