/*
 * Runs a beam enemy that fires a spread of three projectiles. While health is above 0 and its
 * world z is above -4.2, Update counts a frame-based timer down and calls at when the timer
 * reaches exactly 10. at plays the attack animation and sound and starts the beam coroutine, which
 * launches the shots from the deployed point. beam then calls Reset to rearm the timer at 50 to
 * 79. Trigger tags decide the damage, and a kill updates static GameController and controlGun
 * state.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class enemybeam2Collision : MonoBehaviour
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

	public int firess = 0;
	public GameObject beamsound;
	public GameObject beamawake;

	public virtual void Awake()
	{
		firess = 1;
		if(Random.Range(0,3)==0)Instantiate(beamawake,transform.position,transform.rotation);
		fireRate = 50;
		firez = 0;

		starQ=0;
		
	}
	
	public virtual void Reset()
	{
		// Random.Range with ints excludes the top, so this picks 50 to 79. At one step per frame,
		// 60 means 50 frames until the next shot at 10.
		fireRate = Random.Range(50, 80);
		firess = 1;
	}
	
	public virtual void so(){
		if(firess == 1){
			firess = 0;
			Instantiate (beamsound, transform.position, transform.rotation);
		}
	}

	public virtual void at()
	{

		animation.Stop ("idle");
		animation.Play ("at");
		so ();
		StartCoroutine (beam ());

	}

	public virtual void Update()
	{
		if(transform.position.z >= -4){}
		else{
			transform.Translate(0,0,2 * Time.deltaTime);
		}
		
		
		if(health > 0){
		
			if(transform.position.z <= -4.2f){

				
			}else{
			
			fireRate = (int)(fireRate - 1*Time.deltaTime);
			// Exact equality works because, while deltaTime is under 1, the truncating cast steps
			// the value down by one each frame. Once it passes below 10 it stays there until
			// Reset, so at fires once per cycle.
			if(fireRate == 10){

				at ();
				

			}}
			// Between the shot and Reset the timer sits at or below 10, so the attack animation is
			// not cross-faded back to idle.
			if(fireRate > 10){animation.CrossFade("idle");}
		}

	}
	
	public virtual IEnumerator beam()
	{
		firez++;
		if(firez == 1){
			firez =0;
			GameObject bullet =  (GameObject)Instantiate(poibeam, deployed.position, transform.rotation);
			bullet.transform.Rotate(0, 0, 0);
			// The poibeam prefab needs a Rigidbody; each shot is pushed with force 10000 along its
			// own forward.
			bullet.rigidbody.AddForce(bullet.transform.forward*10000);
		
			yield return new WaitForSeconds (.1f);

			GameObject bullet2 =  (GameObject)Instantiate(poibeam, deployed.position, transform.rotation);
			// Turning -10 and 10 degrees about local y splays the second and third shots to either
			// side of the first, 0.1 seconds after it.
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
			if(col.gameObject.tag == "BomeBullet"|| col.gameObject.tag == "radiusBome"){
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
