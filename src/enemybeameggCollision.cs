/*
 * Drives an enemy that counts frames down to an attack, plays an attack animation with a one-shot
 * sound, then rearms itself with a random delay. Trigger hits lower health by tag. When health
 * drops below zero, the enemy is destroyed, the player's kill timer and combo are updated, shared
 * counters in GameController rise, and an item may drop. Update, the at coroutine and Reset share
 * fireRate and firess: Update counts down, at plays and waits, and Reset rearms both.
 */
using UnityEngine;
using System.Collections;
using System;

public class enemybeameggCollision : MonoBehaviour {

	public  GameObject explosion;
	public  GameObject hit;
	public  GameObject hitbeam;
	public  GameObject explosionSound;

	public  int points;
	public  GameObject pointsGui;

	public  int  health=3	;

	public GameObject[] Item;

   [System.NonSerialized]
   public  static int damage ;
   private  int starQ ;

   public float standbyAt = -1.5f;
 	public int fireRate;
   private  float nextFire;

 public   int firess;

 public GameObject beamsound ;
public	 GameObject beamawake;

	// Use this for initialization
	public void Awake () {
     firess = 1 ;
      // Range with ints excludes the upper bound, so i is 0, 1 or 2 and beamawake spawns on one
      // Awake in three.
      int i = UnityEngine.Random.Range(0,3);
     if (i== 0){ Instantiate( beamawake, transform.position, transform.rotation);}

		fireRate = 90;
    starQ = 0;
	}

  public void Reset(){

    	// The next countdown is 90 to 119 frames, since the int Range excludes 120.
    	fireRate = UnityEngine.Random.Range(90,120);
            firess = 1;

  }

	public void so(){
 // Update keeps starting at while fireRate stays at or below 3, so firess lets only the first call
 // of each cycle spawn beamsound, until Reset sets it back to 1.
 if (firess==1){
 		 firess = 0;
 		       Instantiate( beamsound, transform.position, transform.rotation );
	         }
}


	public IEnumerator at(){
  		animation.Stop("idle");
			animation.Play("at");
				so();
		 yield return new WaitForSeconds (1);
		 animation.Play("idle");

		 yield return new WaitForSeconds (0.42f);
		 Reset();

}

	// Update is called once per frame
	public void Update () {
     if(health> 0 ) {
          fireRate--;
        // While counting down it cross-fades to idle; from 90, the attack comes 87 frames later
        // and only if the enemy is past z -7.
        if (fireRate <= 3){

            if(transform.position.z > -7) {
               StartCoroutine(at());}            

                }else{     
                animation.CrossFade("idle");
               }


    }          
}


public void OnTriggerEnter (Collider col) 
	{
    // Damage is taken only while z is above -10, but the restime call and the death handling below
    // still run either way.
    if(transform.position.z <= -10  )
      {
          
      }else{
     	if(col.gameObject.tag == "MachineBullet")  {
     		health--;
     	}
         if(col.gameObject.tag == "player")  {
          health-=99;
                   Instantiate( explosion, transform.position, transform.rotation );
            Instantiate(explosionSound, transform.position, transform.rotation ); 

          }
      if(col.gameObject.tag == "BeamBoss")  {
          health-=99;
                   Instantiate( explosion, transform.position, transform.rotation );
            Instantiate(explosionSound, transform.position, transform.rotation ); 

          }
    if(col.gameObject.tag == "BomeBullet")  {
          health-=20;
                   Instantiate( explosion, transform.position, transform.rotation );
            Instantiate(explosionSound, transform.position, transform.rotation ); 

     
      }

      if(col.gameObject.tag == "radiusBome")  {
          health-=20;
                   Instantiate( explosion, transform.position, transform.rotation );
            Instantiate(explosionSound, transform.position, transform.rotation ); 

     
      }

      
     	if(col.gameObject.tag == "beam")  {
          health-=20;
        }

      }
   

      if(col.gameObject.tag == "player")   		GameObject.FindWithTag("player").GetComponent<controlGun>().restime();

     // Starting from 3, four MachineBullet hits reach -1 and kill, and one player or BeamBoss
     // touch reaches -96.
     if(health<0){
      if(col.gameObject.tag !="player")      {GameObject.FindWithTag("player").GetComponent<controlGun>().timekillcount();
    	controlGun.combo++;
    }}
		// die calls Destroy, which Unity defers to the end of the frame, so the rest of this block
		// still runs.
		if(health < 0) {

    		die();
        Instantiate( explosion, transform.position, transform.rotation );
        Instantiate(explosionSound, transform.position, transform.rotation ); 

      // A player or BeamBoss kill sets points to 0, so this addition and the later one add
      // nothing; it also sets starQ to -5.
      if(col.gameObject.tag=="player" || col.gameObject.tag =="BeamBoss")
      { GameController.score +=  points = 1000*(0);starQ = -5;}
            else 
       starQ +=  3    	;	
             
		// starQ starts at 0, so a non-player kill makes it 3, and a one-in-ten roll then drops an
		// item.
		if( UnityEngine.Random.Range(0,10) ==  5 && starQ == 3  ){
        dropQuest();
            }

               	      GameController.score +=  points;
               	      GameController.deadEnemy++;
               	       GameController.numLastBomb++;

			}
	}

	    public void  dropQuest (){
    	// Range(0,6) yields 0 to 5, so Item needs at least six entries.
    	int randQuick = UnityEngine.Random.Range(0,6);
            	    Instantiate(	Item[randQuick], transform.position , transform.rotation );

    }


public void OnCollisionExit (Collision collisionInfo) {
	}
  public void die(){

           GameController.totalEnemies--;
              Destroy(gameObject);
  }
}
