/*
 * Handles an enemy that faces the player while it is behind z -10 and drops its MovingCruve
 * component from z -10 onward. It takes trigger damage by tag, and on death it scores, may drop
 * one of two items and destroys itself. meox sets a flag so that the death also spawns the fost
 * object once. Update destroys the object if health is found below zero outside the trigger path.
 */
using UnityEngine;
using System;


public class enemylionItemCollision : MonoBehaviour {

	public  GameObject explosion;
  	public  GameObject explosionSound;


	public  int points;
	public  GameObject pointsGui;

	public  int  health=3	;

	public GameObject[] Item;

   [System.NonSerialized]
   public  static int damage ;
   private  int starQ ;
    public   int meo;
   public GameObject fost;

	// Use this for initialization
	public void Awake () {

          meo =0;
		starQ = 0;
	}



	public void lookplayer () {

		// The health check guards only the z < -10 block; the MovingCruve removal below runs at
		// any health.
		if(health > 0)
    	 	if(transform.position.z < -10f){
     		GameObject player = GameObject.FindWithTag("player");
      		Transform tm =   player.transform    ;  
  			transform.LookAt(tm);
      		animation.Play("idle");
  }

     // Any call from z -10 onward destroys the MovingCruve component on this object.
     if(transform.position.z >= -10f) {
        MovingCruve script = GetComponent<MovingCruve>();

                 Destroy(script);

       }
	}

	// Update is called once per frame
	public void Update () {
   // A negative health reached outside OnTriggerEnter is cleaned up here; the kill in
   // OnTriggerEnter has already counted the death.
   if(health < 0) {
             collider.enabled = false;
     	Destroy(gameObject);
		}
}
   

	public void OnTriggerEnter (Collider col) 
	{
       // Hits count only above z -10; here both bomb tags deal 99, so one bomb kills from the
       // starting 3.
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
          health-=99;
                   Instantiate( explosion, transform.position, transform.rotation );
            Instantiate(explosionSound, transform.position, transform.rotation ); 

     
      }
      if(col.gameObject.tag == "radiusBome")  {
        health-=99;
                 Instantiate( explosion, transform.position, transform.rotation );
            Instantiate(explosionSound, transform.position, transform.rotation ); 

      }
     	if(col.gameObject.tag == "beam")  {
          health-=20;
        }
      }

      if(col.gameObject.tag == "player")   		GameObject.FindWithTag("player").GetComponent<controlGun>().restime();

     if(health<0){
      if(col.gameObject.tag !="player")      {GameObject.FindWithTag("player").GetComponent<controlGun>().timekillcount();
    	controlGun.combo++;
    }}
		if(health < 0) {
        // meo is cleared before fost is spawned, so a second pass through the death block cannot
        // spawn it again.
        if(meo ==1){
              meo = 0;
 Instantiate(   fost, transform.position, transform.rotation );
}
        Instantiate( explosion, transform.position, transform.rotation );
        Instantiate(explosionSound, transform.position, transform.rotation ); 

      if(col.gameObject.tag=="player" || col.gameObject.tag=="BeamBoss")
      { GameController.score +=  points = 1000*(0);starQ = -5;}
            else 
       starQ +=  3    	;	
             // Range(0,3) == 0 is one chance in three; starQ is 3 after a non-player kill and -5
             // after a player or BeamBoss kill, so only the former can drop.
             if( UnityEngine.Random.Range(0,3) ==  0 && starQ >= 1  ){
        dropQuest();
            }
               
               	      GameController.score +=  points;
               	      GameController.deadEnemy++;
               	       GameController.numLastBomb++;
        // This path counts the death itself and disables the collider so that no further trigger
        // repeats the scoring, then destroys the object.
        GameController.totalEnemies--;
     collider.enabled = false; 
     Destroy(gameObject);
			}
	}

	    public void  dropQuest (){
    	// The index is 0 or 1, so only the first two Item entries are used.
    	int randQuick = UnityEngine.Random.Range(0,2);
            	    Instantiate(	Item[randQuick], transform.position , transform.rotation );

    }


	public void OnCollisionExit (Collision collisionInfo) {
	}

  public void meox( ){
    meo = 1;

  }
}
