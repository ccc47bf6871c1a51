/*
 * Runs an enemy that idles until it reaches z -3.5, then plays its attack and moves forward on its
 * own after removing MovingCruve. Trigger hits lower health by tag, and a kill scores, updates the
 * player's combo and may drop an item. Update finishes the kill on a later frame: it decrements
 * totalEnemies, spawns an explosion and destroys the object.
 */
using UnityEngine;
using System;


public class enemyshakeCollision : MonoBehaviour {

	public  GameObject explosion;
  	public  GameObject explosionSound;


	public  int points;
	public  GameObject pointsGui;

	public  int  health=3	;

	public GameObject[] Item;

   [System.NonSerialized]
   public  static int damage ;
   private  int starQ ;

   public     float standbyAt;

	// Use this for initialization
	public void Awake () {
		starQ = 0;
	}



	public void lookplayer () {

		// The health check guards only the idle line; the advance below runs whatever the health.
		if(health > 0)
    	if(transform.position.z < -3.5f)    animation.Play("idle");
     	if(transform.position.z >= -3.5f){
     		animation.Play("at");
    		// From z -3.5 on, the enemy moves 5 units per second along its local forward axis each
    		// frame.
    		transform.Translate(Vector3.forward * 5 * Time.deltaTime);
        MovingCruve script = GetComponent<MovingCruve>();

                 Destroy(script);

  }
	}

	// Update is called once per frame
	public void Update () {
	 	lookplayer();

   // Removed below 0, as the scoring in OnTriggerEnter counts the kill.
   if(health < 0) {
       // Setting health to 0 keeps this block from running again on the frames before Destroy
       // takes effect, so totalEnemies drops once.
       health = 0;
               GameController.totalEnemies--;
  			Instantiate( explosion, transform.position, transform.rotation );
            Instantiate(explosionSound, transform.position, transform.rotation ); 

             	    collider.enabled = false;
     	Destroy(gameObject);

     
		}
}
   

	public void OnTriggerEnter (Collider col) 
	{
           if(transform.position.z <= -10  )
      {
          
      }else{
     	if(col.gameObject.tag == "MachineBullet")  {
     		health--;
     	}
          // icebreak deals 15 here, so one hit kills from the starting 3 (3 - 15 = -12).
          if(col.gameObject.tag == "icebreak")  {
          health-=15;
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

     if(health<0){
      if(col.gameObject.tag !="player")      {GameObject.FindWithTag("player").GetComponent<controlGun>().timekillcount();
    	controlGun.combo++;
    }}
		// Scoring runs here, but the totalEnemies decrement and destruction wait for Update, which
		// sees health below zero.
		if(health < 0) {

        Instantiate( explosion, transform.position, transform.rotation );
        Instantiate(explosionSound, transform.position, transform.rotation ); 

      if(col.gameObject.tag=="player" || col.gameObject.tag =="BeamBoss")
      { GameController.score +=  points = 1000*(0);starQ = -5;}
            else 
       starQ +=  3    	;	
             // The chance is one in three, and only when starQ is positive, which a non-player
             // kill makes 3.
             if( UnityEngine.Random.Range(0,3) ==  0 && starQ >= 1  ){
        dropQuest();
            }
               
               	     GameController.score +=  points;
               	      GameController.deadEnemy++;
               	       GameController.numLastBomb++;
              
			}
	}

	    public void  dropQuest (){
    	// The index is 0 or 1, so only the first two Item entries can drop.
    	int randQuick = UnityEngine.Random.Range(0,2);
            	    Instantiate(	Item[randQuick], transform.position , transform.rotation );


    }


	public void OnCollisionExit (Collision collisionInfo) {
	}
}
