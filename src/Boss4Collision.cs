/*
 * Runs a boss: Update picks an attack coroutine each time timedelay seconds have passed since
 * lastShot. While health is at least 350 it uses the axe volley and minion spawn. From 349 down to
 * 1 it uses the two-part "at" animation. The idle flag is shared between Update and the
 * coroutines. A coroutine sets it while it runs and clears it at the end, so Update can loop the
 * idle animation again. Trigger and collision hits lower health, and the first frame with health
 * below zero starts dead(), which ends the game as a win.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Boss4Collision :MonoBehaviour {

	private boss4AIStatus status = boss4AIStatus.Idle;
	public  bool at ;
	public bool dieboolean;
	private float randomRange;
	
	private int starQ;
	
	// declare an array of functions on the function level. 
	//do *NOT* call the functions, because otherwise they will get executed immediately!
	public delegate void  StyleAction ();
	/// <summary>
	/// Holds the two attack starters in the order ifstyleTwo, ifstyleOne.
	/// </summary>
	public StyleAction[] functions;
	
	public GameObject Bowl;
	public float randomNum;
	
	public GameObject[] enemies;

	public bool attackone;
	public float attackDistance;
	public Transform eye;
	public Transform hand;
	public Transform hand2 ;
	private float machineFreq;
	private float lastShot;
	public GameObject target;
	public bool idle;
	public float fireRate =2;
	private int eat;
	private float nextFire = 1;
	private int attack1;
	
	public GameObject explosion; 
	public GameObject hit;
	public GameObject hitbeam; 

	private float timedelay;
	public GameObject explosionSound;
	public int points;
	public GameObject pointsGui;
	
	public int health;
    public GameObject[] Item;
	[System.NonSerialized]
	public static float hpbar;
	
    public GameObject Axe;

	public float SpeedAnim;
	
	private bool lockMon;
	private bool lockMon1;
	
	public float rdSpeed;

	public Boss4Collision(){
		functions = new StyleAction[]{ifstyleTwo,ifstyleOne};
	}
	
	public void  Awake (){

		// Negative speed makes "at5" play backwards whenever it is started.
		animation["at5"].speed= -1;
	}

	public void Start () {
	    // lastShot starts at 0, so the first attack comes once Time.time passes 15 seconds.
	    timedelay=15;
		animation.Play("start");
	}

	public void  ifstyleOne (){
		StartCoroutine(styleOne());
	}


	public IEnumerator  styleTwo () {

		// lastShot is set before the first yield, so Update sees the new time on the next frame
		// and does not restart the attack.
		lastShot=Time.time;		
		at = true;
		// Leaves a 30 second gap before the next attack, counted from this start.
		timedelay=30;
		if(at==true)
		{
			animation.Play ("at");
			yield return new WaitForSeconds(7.4f);
			// Setting time to the clip length together with negative speed plays "at5" in reverse
			// from its last frame.
			animation["at5"].speed=-1;
			animation["at5"].time=animation["at5"].length;
			animation.Play("at5");
			yield return new WaitForSeconds(7.4f);
			at = false;
			Debug.Log(".");
			if(at==false)
				idle=false;
		}
		
		
	}

	/// <summary>
	/// The 1.3 second wait runs while timeScale is 0.8, so it lasts about 1.6 real seconds.
	/// </summary>
	public IEnumerator styleOne () {		
		lastShot=Time.time;		
		idle=true;
		at = true;
		timedelay=15;
		Time.timeScale=0.8f;
		animation.CrossFade("at1");
		GameObject.FindWithTag("MainCamera").GetComponent<cam>().StartCoroutine(GameObject.FindWithTag("MainCamera").GetComponent<cam>().CamShanke2());
		yield return new WaitForSeconds(1.3f);
		Time.timeScale=1;
		// Four axes spawn from hand2, spaced 0.1 seconds apart, each facing the boss's rotation.
		// Each axe then turns toward the player itself.
		Instantiate(Axe,hand2.position,transform.rotation);
		yield return new WaitForSeconds(0.1f);
		Instantiate(Axe,hand2.position,transform.rotation);
		yield return new WaitForSeconds(0.1f);
		GameObject.FindWithTag("MainCamera").GetComponent<cam>().StartCoroutine(GameObject.FindWithTag("MainCamera").GetComponent<cam>().CamShanke2());
		Instantiate(Axe,hand2.position,transform.rotation);
		yield return new WaitForSeconds(0.1f);
		Instantiate(Axe,hand2.position,transform.rotation);
		yield return new WaitForSeconds(0.5f);
		GameObject.FindWithTag("MainCamera").GetComponent<cam>().StartCoroutine(GameObject.FindWithTag("MainCamera").GetComponent<cam>().CamShanke2());
		animation.CrossFade("spawn");
	    yield return new WaitForSeconds(0.96f);
		at = true;
		// lockMon1 is set here and cleared at once in enemydeploythree, so only one minion pair
		// spawns per volley.
		lockMon1=true;
	 if(lockMon1==true)
	{
		// Clearing idle lets Update resume the idle animation.
		idle=false;
	    enemydeploythree();
	}
		
	}

	public void  ifstyleTwo (){
		
		idle=true;
		StartCoroutine(styleTwo());
	}

	/// <summary>
	/// The waits use scaled time. One second at 0.5 takes about 2 real seconds, and two seconds at
	/// 0.3 take about 6.7, before the win and game over flags are set.
	/// </summary>
	public IEnumerator  dead () {

		animation.CrossFade("dead");

		Time.timeScale=0.5f;
		yield return new WaitForSeconds(1);
		Time.timeScale=0.3f;
		yield return new WaitForSeconds(2);
		GameController.isWin=true;
			GameController.gameOver=true;
	}

	public void  enemydeploythree (){
		lockMon1=false;
		// Spawns two copies of enemies[0], one left and one right of x = 0, at a random z between
		// -3 and -4.
		Instantiate (enemies[0], new Vector3(Random.Range(-2.3f,0f), 0, Random.Range(-3f, -4f)), transform.rotation);
		Instantiate (enemies[0], new Vector3(Random.Range(0f,2.3f), 0, Random.Range(-3f, -4f)), transform.rotation);
	}
	
	public void  Update (){

		// dieboolean lets dead() start once, on the first frame health is below zero.
		if(health <0 && !dieboolean)
		{
			dieboolean = true;
			StartCoroutine(dead());
		}
		
		// Maps health 0 to 700 onto a 0 to 180.5 bar. For example, health 350 gives 90.25.
		hpbar=180.5f*health/700;

		// Only one of these two checks can pass in a frame, because the health ranges do not
		// overlap. At health 0 or below, neither attack starts.
		if(Time.time>lastShot+timedelay &&health>=350)
			ifstyleOne();  

		if(Time.time>lastShot+timedelay &&health<350 &&health >=1)
		{ 
		 ifstyleTwo();
		}
		
        // idle stays true while an attack coroutine runs, which keeps this from overriding the
        // attack animations.
        if(health >0 && !idle)
		{
			at = false;
			animation.Play("idle");
		}
	}

	public IEnumerator  OnTriggerEnter ( Collider col  ) {

		// Damage per hit: machine bullet 1, player contact 1, bomb 20, beam 100.
		if(col.gameObject.tag=="MachineBullet"){
			
			health-=1; 
			
			Instantiate (hit, eye.position, transform.rotation);
			
			Instantiate (explosionSound, transform.position, transform.rotation);

		}  


		if(col.gameObject.tag=="player"){
			health-=1; 
			// hitting boss directly will create explosion, make sound and decrease boss HP by 1.
			Instantiate (explosion, transform.position, transform.rotation);

			Instantiate (explosionSound, transform.position, transform.rotation);
		}
		
		if(col.gameObject.tag=="BomeBullet"){
			
			health-=20; 
			
			// Only bomb projectiles are destroyed on impact here.
			Destroy(col.gameObject);
			
			Instantiate (explosion, transform.position, transform.rotation);
			
			Instantiate (explosionSound, transform.position, transform.rotation);
		}

		if(col.gameObject.tag=="beam"){

			health-=100; 

			Instantiate (hitbeam, eye.position, transform.rotation);

			Instantiate (explosionSound, transform.position, transform.rotation);

		}

		if (health <0){

			Instantiate (explosion, hand2.position,transform.rotation);
					
			Instantiate (explosion, hand.position,transform.rotation);
			
			Instantiate (explosionSound, transform.position,transform.rotation);

			// When the player makes the killing contact, points is set to 0 here, so both score
			// additions add nothing.
			if(col.gameObject.tag=="player")
			{
				GameController.score+= points = 0;
				starQ= -5;
			}

			starQ+=3;

			GameController.score+= points;
			GameController.totalEnemies -=1;
			// Disabling the collider keeps later contacts from entering this death block again and
			// counting the kill twice.
			this.collider.enabled = false;
			this.collider.isTrigger = true;

			GameController.deadEnemy++;
			GameController.numLastBomb++;

			yield return new WaitForSeconds(10);
		}
	}

	public void OnGUI (){
	}
	
	public void dropQuest (){
	}


	/// <summary>
	/// Handles non-trigger contact with the player using the same damage and death rules as
	/// OnTriggerEnter.
	/// </summary>
	public IEnumerator OnCollisionEnter(Collision col) {

		if(col.gameObject.tag=="player"){

			health-=1; 
			// hitting boss directly will create explosion, make sound and decrease boss HP by 1.
			Instantiate (explosion, transform.position, transform.rotation);
			
			Instantiate (explosionSound, transform.position, transform.rotation);
		}

		if (health <0){
			Instantiate (explosion, hand2.position,transform.rotation);
			
			Instantiate (explosion, hand.position,transform.rotation);
			
			Instantiate (explosionSound, transform.position,transform.rotation);
			
			if(col.gameObject.tag=="player")
			{
				GameController.score+= points = 0;
				starQ= -5;
			}
			
			starQ+=3;
			
			GameController.score+= points;
			GameController.totalEnemies -=1;
			this.collider.enabled = false;
			this.collider.isTrigger = true;
			
			GameController.deadEnemy++;
			GameController.numLastBomb++;
			
			yield return new WaitForSeconds(10);
		}
		}
}
