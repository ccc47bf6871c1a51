/*
 * Runs one beam enemy. Update moves it along its local z while its world z is below -4 and counts
 * a frame-based timer down. Once the timer is at 3 or less, Update starts the at coroutine, which
 * plays the attack, waits 1.42 seconds and calls Reset to rearm the timer and the sound.
 * OnTriggerEnter takes health off according to the tag it touches. On a kill it updates the static
 * GameController counters and the controlGun combo before destroying the enemy.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class enemybeam1Collision : MonoBehaviour
{
	public GameObject explosion;
	public GameObject hit;
	public GameObject hitbeam;
	public GameObject explosionSound;
	public int points;
	public GameObject pointsGui;
	public int health = 3;
	
	public GameObject[] Item;
	
	static public int damage;
	
	private int starQ;
	
	public float standbyAt = -1.5f;
	public GameObject beamsound;
	public GameObject beamawake;
	
	public int fireRate = 0;
	private float nextFire = 0;
	
	public int firess = 0;
	
	public virtual void Awake()
	{
		firess = 1;
		if(Random.Range(0,3)==0)Instantiate(beamawake,transform.position,transform.rotation);
		
		fireRate = 90;
		
		starQ=0;
		
	}
	
	public virtual void Reset()
	{
		fireRate = Random.Range(90, 120);
		firess = 1;
	}
	
	public virtual void so(){
		// firess is a latch: it drops to 0 here, so the sound plays once per attack until Reset
		// sets it back to 1.
		if(firess == 1){
			firess = 0;
			Instantiate (beamsound, transform.position, transform.rotation);
		}
	}
	
	public virtual IEnumerator at()
	{
		animation.Play ("at");
		so ();
		yield return new WaitForSeconds (1);
		animation.Play ("idle");
		yield return new WaitForSeconds (.42f);
		this.Reset ();
	}
	
	public virtual void Update()
	{
		if(transform.position.z >= -4){}
		else{
		transform.Translate(0,0,2 * Time.deltaTime);
		}
		
		
			if(health > 0){
		// The int cast truncates, so with deltaTime under 1 this removes one per frame: 90 - 0.016
		// = 89.984 becomes 89.
		fireRate = (int)(fireRate - 1*Time.deltaTime);
				if(fireRate <= 3){
						if(transform.position.z <= -4.2f){
		
							
						}else{
			StartCoroutine(at());}
				}
				else{
					animation.CrossFade("idle");
				}
			}
			
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		// A kill turns the collider off, so later triggers of the same step count nothing.
		if(!collider.enabled) return;
		
		if(transform.position.z <= -10){}else{
			
			if(col.gameObject.tag == "MachineBullet"){
														health--;
													}
			if(col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss"){
														health -= 99;
														Instantiate (explosion, transform.position, transform.rotation);
										
			Instantiate (explosionSound, transform.position, transform.rotation);							}
			if(col.gameObject.tag == "BomeBullet" || col.gameObject.tag == "radiusBome"){
														health-= 20;
														Instantiate (explosion, transform.position, transform.rotation);
										
			Instantiate (explosionSound, transform.position, transform.rotation);							}
			if(col.gameObject.tag == "beam"){
														health-= 20;
														}
			}
			
		
		if(col.gameObject.tag == "player"){
			controlGun gun = GameObject.FindWithTag ("player").GetComponent<controlGun>(); 
						gun.restime();
		}
		
		// Death needs health below zero, so the default health of 3 takes four MachineBullet hits:
		// 3, 2, 1, 0, -1.
		if(health < 0 && col.gameObject.tag != "player"){
			controlGun gun = GameObject.FindWithTag ("player").GetComponent<controlGun>(); 
						gun.timekillcount();
						controlGun.combo++;
		}
		if(health <0 ){
			collider.enabled = false;
			die();
		
			// Destroy waits until the end of the frame, so transform still works here after die().
			Instantiate (explosion, transform.position, transform.rotation);
		
			Instantiate (explosionSound, transform.position, transform.rotation);
		
			if(col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss"){
				// A contact kill zeroes points and sets starQ to -5; the +3 below leaves -2, so no
				// item can drop.
				GameController.score += points = 0;
				starQ= -5;
			}
			
			starQ+=3;
			// Range(0,10) gives 0 to 9, so a normal kill drops an item one time in ten.
			if(Random.Range(0,10)== 5 && starQ == 3){
							dropQuest();}
			
			GameController.score += points;
			
			GameController.deadEnemy++;
			
			GameController.numLastBomb++;
		}
	}
	
	public virtual void dropQuest()
	{
		int rand = Random.Range(0,6);
	    Instantiate(Item[rand],transform.position,transform.rotation);
	}
	
	public virtual void OnCollisionExit(Collision collisionInfo) {
		
	}
	
	public virtual void die() {
		GameController.totalEnemies--;
		Destroy(this.gameObject);
	}
}
