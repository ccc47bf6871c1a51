/*
 * Controls an enemy that, once ControlSubmon.dontDamage is set, hides, recentres at x 0 and spawns
 * two helpers. After that it throws Axe projectiles at the player on a timer. The static valueRay
 * counts live instances; when it equals 2, the enemy stops attacking and turns toward the
 * exit-tagged object. Trigger hits lower healthRay by tag; at zero or below, the enemy scores,
 * updates shared counters, drops a Diamon on a non-player kill and plays its death animation.
 */
using UnityEngine;
using System.Collections;
using System;

public class enemyturtleCollision : MonoBehaviour {

	public  GameObject explosion;
	public  GameObject hit;
	public  GameObject hitbeam;


	public  GameObject explosionSound;

	public  int points;
	public  GameObject pointsGui;

	public  int  healthRay=50	;


  	public  GameObject target;

	public GameObject[] Item;


   [System.NonSerialized]
   public  static int damage ;
   [System.NonSerialized]
   public static int rayMon = 1;
   private   bool mon2true ;
   private	 bool mon3true	 ;
   private  int starQ ;

  public  Transform other;
   public  float closeDistance = 1f;

  private int dontDamageB ;
  public  float speed =2;

  private  float nextFire = 1 ;
 public	 GameObject Axe;
public	 GameObject mon2;
public GameObject mon3; 
   public	float fireRate = 2f;

   public	 Transform hand;
	
public	float provelocity = 2;

public	 GameObject Diamon;



public	 GameObject spark;
public	 GameObject explosionDie;

public  bool openStar ;


    [System.NonSerialized]
   public  static int valueRay ;

	// Use this for initialization
	public void Awake () {

  // Only hide and up play once while idle loops; at sits on a higher layer, so it overrides idle
  // and up.
  animation["idle"].wrapMode = WrapMode.Loop;
  animation["hide"].wrapMode = WrapMode.Once;
  animation["up"].wrapMode = WrapMode.Once;
 // valueRay is static and shared by every instance; each Awake adds one, each death removes one,
 // and leaving past the x limit removes one too.
 valueRay++;

		animation["at"].layer = 1;
		animation["up"].layer = -1;
		animation["idle"].layer = -1;
		  // healthRay is reset to 20 here, replacing the field or inspector value; at one per
		  // MachineBullet, that is 20 hits.
		  healthRay = 20;
     starQ = 0;
     enemy6Collision.rayMon  = 1;
     dontDamageB = 0;
	}

/// <summary>
/// openStar is set before the wait, so Update, which checks it each frame, starts this sequence
/// only once.
/// </summary>
public IEnumerator  runSwim(){
    openStar = true;
  yield return new WaitForSeconds (0.5f);

  StartCoroutine(Mon2deploy());
  StartCoroutine(Mon3deploy());
  // The collider stays off during hide and is turned back on by atBome once dontDamageB is 2.
  collider.enabled = false;
  StartCoroutine(hide());
}


 public  IEnumerator  hide(){

    animation.Stop("idle");
    animation.Play("hide");
    yield return new WaitForSeconds (3);
      animation.Stop("hide"); 
    Vector3 pos = transform.position;
    pos.x = 0;
    transform.position = pos;

    target = GameObject.FindWithTag("player");
      Transform  targetA =  target.transform;
      transform.LookAt(targetA);

      animation.CrossFade("up");
       yield return new WaitForSeconds (1);
       // dontDamageB 2 is the only state that lets atBome act, so attacks start about 4.5 seconds
       // (0.5 + 3 + 1) after runSwim begins.
       dontDamageB = 2;
}


 public  IEnumerator  Mon3deploy(){
    yield return new WaitForSeconds (4);
   // The flag keeps a second run of this coroutine from spawning another mon3 at the fixed point.
   if(!mon3true) {
       Instantiate(mon3, new Vector3(-3,-0.2f,-10.4f), transform.rotation);
       mon3true = true;
   }
   
}

 public  IEnumerator  Mon2deploy(){
    yield return new WaitForSeconds (6);
   if(!mon2true) {
       Instantiate(mon2, new Vector3(4,-0.2f,-10.4f), transform.rotation);
       mon2true = true;
   }
   
}

   public void atBome(){
     if(dontDamageB ==2){
     	collider.enabled = true;

    
        if(valueRay != 2){
            target = GameObject.FindWithTag("player");
            Transform  targetA =  target.transform;
           transform.LookAt(targetA);   
    // The object turns to the player every frame but fires only once nextFire has passed; the next
    // shot then waits fireRate seconds, 2 by default.
    if ( Time.time <=  nextFire ) return;
      nextFire = Time.time + fireRate ;
      animation.Play("at");

        Instantiate( spark, hand.position, transform.rotation );   
        Instantiate(explosionSound, transform.position, transform.rotation ); 


      GameObject rocket = (GameObject)Instantiate(Axe, hand.position, transform.rotation);
     // The velocity is local up and forward, each provelocity (2 by default), turned into world
     // space by this transform.
     rocket.GetComponentInChildren<Rigidbody>().velocity = transform.TransformDirection(new Vector3(0, provelocity, provelocity));



   
}

     }
   }


public void  Update (){


 if(ControlSubmon.dontDamage && !openStar)    {
 		StartCoroutine(runSwim());
        }

 if(healthRay> 0)      {

     // It attacks only while alive and at z -5 or beyond; behind that, the block below returns it
     // to idle.
     if(transform.position.z  >= -5  )   atBome();

       }

    // Passing x 11 counts as escape: static state is set and the object is destroyed with no
    // score.
    if(transform.position.x  > 11  ) {
      MovingMoninDiamon.mmon = 6;
       valueRay--;
         Destroy(gameObject);
     
  }



     if(healthRay > 0 ) { 
       if(transform.position.z  < -5  ) {   
 animation.Stop("at");       
    animation.CrossFade("idle");   }            }



   if(valueRay == 2  ) {
    animation.Stop("at");    
     animation["idle"].layer = 2;    
    animation.CrossFade("idle");
		GameObject player =   GameObject.FindWithTag("exit");
		Transform tm =   player.transform    ;  
		Vector3 dir = tm.position - transform.position;
	
// Scaling by deltaTime does not change the direction, so LookRotation still faces the exit object
// straight on.
dir *= Time.deltaTime;

        	        	   var rotation = Quaternion.LookRotation(dir);
transform.rotation = rotation;


  }
print(valueRay);
     // The object is not destroyed here; it stays with the die animation and no collider.
     if(healthRay <= 0) {
     	
     	collider.enabled = false;
     	animation.CrossFade("die");     	
     	transform.Translate(Vector3.zero);
		}
}
   

	public void OnTriggerEnter (Collider col) 
	{

		if(col.gameObject.tag == "MachineBullet")  {
     		healthRay--;
     	}

     	   if(col.gameObject.tag == "BomeBullet")  {
     		healthRay-=10;
                   Instantiate( explosion, transform.position, transform.rotation );
                   Instantiate(explosionSound, transform.position, transform.rotation ); 

      }

      if(col.gameObject.tag == "radiusBome")  {
          healthRay-=10;
                   Instantiate( explosion, transform.position, transform.rotation );
                   Instantiate(explosionSound, transform.position, transform.rotation ); 

      }      	
      if(col.gameObject.tag == "beam")  {

     		healthRay-=20;
        }


		// Disabling the collider stops later triggers from repeating this scoring and the valueRay
		// decrement.
		if(healthRay <= 0) {
          valueRay --;
           collider.enabled = false;
       Instantiate( explosionDie , hand.position, transform.rotation );
      
       Instantiate(explosionSound, transform.position, transform.rotation ); 

		   // A player or BeamBoss kill sets points to 0, so the score additions in this block add
		   // nothing.
		   if(col.gameObject.tag=="player" || col.gameObject.tag =="BeamBoss")
      { GameController.score +=  points = 1000*(0);starQ = -5;}
            else 
       starQ +=  3  ;  
             // Only a non-player kill moves starQ from 0 to 3, so the Diamon drop is certain then
             // and never after a player or BeamBoss kill.
             if(starQ == 3  ){
        dropQuest();
            }
                       GameController.score +=  points;
                       enemy6Collision.rayMon--;
                       GameController.MonDimon--;
                       GameController.deadEnemy++;
                       GameController.numLastBomb++;
                       GameController.totalEnemies--;
  
			}



	}


    public void  dropQuest (){
        	  Instantiate( Diamon, transform. position, transform. rotation );


    }
	public void OnCollisionExit (Collision collisionInfo) {
	}
}
