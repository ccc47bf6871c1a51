/*
 * Drives a boss enemy that attacks on a timer, spawning an axe from hand2 on each attack, and
 * after two attacks plays a sideways knock animation before resetting. The counter numeAt, the
 * idle flag and timedelay link Update with the attack and reset coroutines. Collisions with blockL
 * or blockR objects choose the knock side and walking direction. Trigger hits by tagged objects
 * reduce health, and a kill updates GameController's score and counters, after which Update starts
 * the death sequence that ends the game as a win.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class SharkhammerCollision : MonoBehaviour
{
   static public float hpbar;
   public float speedwalk = -0.5f;
   public string ko;
   HammerAIStatus status = HammerAIStatus.Idle;
   public  bool at=false  ;
   public bool dieboolean;
   private float randomRange;
   private int starQ;
   public GameObject Bowl;
   public float randomNum;
   public GameObject[] enemies;
   public bool attackone;
   public float attackDistance;
   public GameObject explosion;
   public GameObject hit;
   public GameObject hitbeam;
   public GameObject explosionSound;
   public int points;
   public GameObject pointsGui;
   public int health;
   public GameObject[] Item;
   public GameObject Axe;
   public GameObject AxeSt;
   private float machineFreq;
   private float lastShot;
   public Transform  eye ;
   public Transform  hand ;
   public Transform  hand2 ;
   public GameObject target;
   public bool idle;
   public bool hiding;
   public float fireRate = 2f;
   private int eat = 0;
   private float nextFire = 1f;
   private int attack1 = 0;
   public float SpeedAnim;
   private float timedelay;
   public float rdSpeed;
   private int numeAt;
   private bool blockLz;
   private bool blockRz;
   /// <summary>
   /// lastShot starts at 0, so a timedelay of 7 makes the first attack begin once Time.time passes
   /// 7 seconds.
   /// </summary>
   public  void Awake() {
		eat=0;
		timedelay=7;
		numeAt=0;
		ko="L";
	}
   /// <summary>
   /// Integer Random.Range excludes its upper bound, so it returns 0, 1 or 2, giving a one-in-three
   /// chance.
   /// </summary>
   public  void ifstyleOne() { 
		if (Random.Range(0,3)==0){
		StartCoroutine( styleOne( ) );}
	}
   /// <summary>
   /// Setting lastShot first restarts Update's timer, so this starts at most once per timedelay.
   /// The timings are bow 0.96 s, at1 0.32 s, then the AxeSt child spawns at hand2, then at2 0.4 s.
   /// </summary>
   public IEnumerator  styleOne () {
		lastShot=Time.time;
		idle=true;
		at=true;
		timedelay=5;
		animation.CrossFade("bow");
		yield return new WaitForSeconds (0.96f);
		animation.Play("at1");
		yield return new WaitForSeconds (0.32f);
		GameObject clone = (GameObject)Instantiate(AxeSt, hand2.position , transform.rotation);
		clone.transform.parent = gameObject.transform;
		animation.Play("at2");
		yield return new WaitForSeconds (0.4f);
		at=true;
		idle=false;
		numeAt+=1;
	}
   /// <summary>
   /// WaitForSeconds runs on scaled time, so the waits last about 2 and 6.7 real seconds at time
   /// scales 0.5 and 0.3.
   /// </summary>
   public IEnumerator  dead () {
		animation.CrossFade("dead");
		Time.timeScale=0.5f;
		yield return new WaitForSeconds (1);
		Time.timeScale=0.3f;
		yield return new WaitForSeconds (2);
		GameController.isWin=true ;
		GameController.gameOver=true ;
	}
   /// <summary>
   /// While numeAt is 2, Update starts this every frame, so several copies run at once. The first
   /// to finish clears the counter and block flags 4 s later. The timedelay of 10 spaces the next
   /// attack from the last shot.
   /// </summary>
   public IEnumerator  resetnum () {
		timedelay=10;
		print("");
		idle=false;
		yield return new WaitForSeconds (4);
		numeAt=0;
		blockLz= false;
		blockRz=false ;
		idle=false;
	}
   public  void Update() {
		// After two attacks, plays the knock animation named by ko and slides along x at
		// speedwalk, and idle true holds off the idle crossfade.
		if (numeAt==2){
			animation.Play(ko);
			transform.Translate (1  * speedwalk * Time.deltaTime, 0, 0);
	 		StartCoroutine( resetnum( ) );
			idle=true;}
		 // blockLz is set by touching a "blockR" object, see OnCollisionEnter.
		 if (blockLz==true && health>0) {
	 		ko="L";
			animation.Play(ko);
	 		StartCoroutine( resetnum( ) );}
		 if (blockRz==true && health>0) {
	 		ko="R";
			 animation.Play(ko);
	 		StartCoroutine( resetnum( ) );}
		// The test is strictly below zero, and dieboolean keeps dead from starting more than once.
		if (health<0 && !dieboolean) {
			dieboolean = true;
	 		StartCoroutine( dead( ) );}
		if(Time.time>lastShot+timedelay && health>=1 && numeAt!=2){
	 		StartCoroutine( styleOne( ) );
		}
		if(health>0 && !idle){
			animation.CrossFade("idle");}
	}
   /// <summary>
   /// The tags cross over, so blockL sets the right-side flag and a positive walk speed, and blockR
   /// the reverse.
   /// </summary>
   public  void OnCollisionEnter(Collision col) {
		if (col.gameObject.tag=="blockL"){
			blockRz=true ;
	 		speedwalk=1f;
		}
		if (col.gameObject.tag=="blockR"){
			blockLz=true ;
	 		speedwalk= -1f;
		}
	}
   /// <summary>
   /// The damage per tag is MachineBullet 1, player 1, BomeBullet 20 (the bullet is destroyed) and
   /// beam 100.
   /// </summary>
   public IEnumerator  OnTriggerEnter(Collider col) {
		if(col.gameObject.tag=="MachineBullet")
		{
			health--;
			Instantiate(explosionSound, transform.position, transform.rotation);
		}
		 if(col.gameObject.tag=="player"){
	 		health--;
	 		Instantiate(explosion, transform.position, transform.rotation);
	 		Instantiate(explosionSound, transform.position, transform.rotation);}
		if(col.gameObject.tag=="BomeBullet"){
			health-=20;
			Destroy(col.gameObject);
			Instantiate(explosion, transform.position, transform.rotation);
			Instantiate(explosionSound, transform.position, transform.rotation);
		}	
		if(col.gameObject.tag=="beam"){
			health-=100;
			Instantiate(hitbeam, eye.position, transform.rotation);
			Instantiate(explosionSound, transform.position, transform.rotation);
		}
		// When the killing hit comes from "player", points is set to 0, so no score is added and
		// starQ ends at -2. Otherwise starQ grows by 3. Disabling the collider stops further
		// trigger hits from counting the kill again.
		if(health<0){
		 	Instantiate(explosion, hand2.position, transform.rotation);
			Instantiate(explosion, hand.position, transform.rotation);
	 		Instantiate(explosionSound, transform.position, transform.rotation);
			if(col.gameObject.tag=="player"){
				GameController.score+=points=0;
			starQ=-5;
			}starQ+=3;
			GameController.score+=points;
			GameController.totalEnemies-=1;
			collider.enabled=false ;
			collider.isTrigger=true ;
			GameController.deadEnemy+=1;
			GameController.numLastBomb+=1;
		yield return new WaitForSeconds (10);}
	}
   public  void OnGUI() {
	}
   public  void dropQuest() {
	}
   public  void Main() {
	}
}
