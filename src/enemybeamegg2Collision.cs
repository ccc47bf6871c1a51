/*
 * Runs a beam enemy that winds up for one second before firing a spread of three projectiles;
 * Update never moves it. While health is above 0 and its world z is above -7, Update counts a
 * frame-based timer down and starts the at coroutine when the timer reaches exactly 10. at clears
 * idle, plays the attack and sound, then runs beam. beam's Reset rearms the timer at 100 to 149
 * and sets idle back to true. Trigger tags drive damage, and a kill updates static GameController
 * and controlGun state.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class enemybeamegg2Collision : MonoBehaviour
{
	public GameObject explosion;
	public GameObject hit;
	public GameObject hitbeam;
	public GameObject explosionSound;
	public int points;
	public GameObject pointsGui;
	public GameObject poibeam;
	public int health = 3;
	
	public GameObject[] Item;
	
	static public int damage;
	
	private int starQ;
	
	public float standbyAt = -1.5f;
	
	public Transform deployed;

	public int fireRate = 0;
	private float nextFire = 0;
	
	public int firez = 0;
	/// <summary>
	/// idle gates the idle cross-fade in Update, so the attack animation is not cut off during the
	/// wind-up and the shots.
	/// </summary>
	public bool idle = true;

	public int firess = 0;
	public GameObject beamsound;
	public GameObject beamawake;

	public virtual void Awake()
	{
		firess = 1;
		if(Random.Range(0,3)==0)Instantiate(beamawake,transform.position,transform.rotation);
		idle = true;
		// The first attack comes sooner than later ones: stepping 50 down to 10 takes 40 frames,
		// against 90 to 139 frames after each Reset.
		fireRate = 50;
		firez = 0;
		
		starQ=0;
		
	}
	
	public virtual void Reset()
	{
		fireRate = Random.Range(100, 150);
		idle = true;
		firess = 1;
	}
	
	public virtual void so(){
		if(firess == 1){
			firess = 0;
			Instantiate (beamsound, transform.position, transform.rotation);
		}
	}
	
	public virtual IEnumerator at()
	{
		idle = false;
		animation.Play ("at");
		so ();
		// During this wait the timer keeps falling below 10, so Update cannot start a second at
		// before Reset.
		yield return new WaitForSeconds (1);
		StartCoroutine (beam ());
	}
	
	public virtual void Update()
	{
		
		if(health > 0){
			
			if(transform.position.z <= -7){
			}else{
				
				fireRate = (int)(fireRate - 1*Time.deltaTime);
				if(fireRate == 10){
					
					StartCoroutine(at ());
				}}
			if(fireRate > 10 && idle){animation.CrossFade("idle");}
		}
		
	}
	
	public virtual IEnumerator beam()
	{
		firez++;
		if(firez == 1){
			firez =0;
			GameObject bullet =  (GameObject)Instantiate(poibeam, deployed.position, transform.rotation);
			bullet.transform.Rotate(0, 0, 0);
			bullet.rigidbody.AddForce(bullet.transform.forward*10000);
			
			// The straight shot goes first. The two side shots, turned 10 degrees either way,
			// follow 0.1 seconds later from the same deployed point.
			yield return new WaitForSeconds (.1f);
			
			GameObject bullet2 =  (GameObject)Instantiate(poibeam, deployed.position, transform.rotation);
			bullet2.transform.Rotate(0, -10, 0);
			bullet2.rigidbody.AddForce(bullet2.transform.forward*10000);
			
			GameObject bullet3 =  (GameObject)Instantiate(poibeam, deployed.position, transform.rotation);
			bullet3.transform.Rotate(0, 10, 0);
			bullet3.rigidbody.AddForce(bullet3.transform.forward*10000);
			
			this.Reset();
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
		
		if(health < 0 && col.gameObject.tag != "player"){
			controlGun gun = GameObject.FindWithTag ("player").GetComponent<controlGun>(); 
			gun.timekillcount();
			controlGun.combo++;
		}
		if(health <0 ){
			collider.enabled = false;
			die();
			
			Instantiate (explosion, transform.position, transform.rotation);
			
			Instantiate (explosionSound, transform.position, transform.rotation);
			
			if(col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss"){
				// points is assigned 0 inside the add, so the score line below adds nothing for a
				// contact kill. starQ ends at -2, which blocks the drop.
				GameController.score += points = 0;
				starQ= -5;
			}
			
			starQ+=3;
			if(Random.Range(0,10)== 5 && starQ == 3){
				dropQuest();}
			
			GameController.score += points;
			
			GameController.deadEnemy++;
			
			GameController.numLastBomb++;
		}
	}
	
	public virtual void dropQuest()
	{
		// Item needs at least six entries, since the int range picks an index from 0 to 5.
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
