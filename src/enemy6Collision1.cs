using UnityEngine;
using System.Collections;

[System.Serializable]
public class enemy6Collision1 : MonoBehaviour {
	public GameObject explosion;
	public GameObject hit;
	public GameObject hitbeam;
	public GameObject explosionSound;
	public int points;
	public GameObject pointsGui;
	/// <summary>
	/// Starting health; each trigger hit subtracts by tag (MachineBullet 1, BomeBullet or
	/// radiusBome 10, beam 20), so a fresh enemy at 30 dies after three bomb hits or two beam hits.
	/// </summary>
	public int healthRay = 30;
	public GameObject target;
	public GameObject[] Item;
	public static int damage;
	public Transform swpan;
	private bool mon2true;
	private bool mon3true;
	/// <summary>
	/// Drop counter read once at death: 0 plus 3 gives 3 and drops a Diamon, while a player or
	/// BeamBoss kill first sets it to -5, giving -2 and no drop.
	/// </summary>
	private int starQ;
	public Transform other;
	public float closeDistance = 1.0f;
	/// <summary>
	/// Stays 0 until hide finishes and sets it to 2; atBome does nothing before that.
	/// </summary>
	private int dontDamageB ;
	public float speed = 2;
	private float nextFire =1;
	public GameObject Axe;
	public GameObject mon2;
	public GameObject mon3;
	public float fireRate = 2.0f;
	public Transform hand;
	public float provelocity =2;
	public GameObject Diamon;
	public GameObject spark;
	public GameObject explosionDie;
	public bool openStar;
	/// <summary>
	/// Shared count of live instances: each Awake adds one, and death or leaving past x 11 removes
	/// one. When it reads 2, every instance stops attacking and turns to the exit.
	/// </summary>
	public static int valueRay;
	public static int rayMon = 1;
	public virtual void  Awake (){
		animation["idle"].wrapMode = WrapMode.Loop;
		animation["hide"].wrapMode = WrapMode.Once;
		animation["up"].wrapMode = WrapMode.Once;
		valueRay++;
		// The attack clip sits on a higher layer than idle and up, so it plays over them.
		animation["at"].layer = 1;
		animation["up"].layer = -1;
		animation["idle"].layer = -1;
		starQ = 0;
		// Resets the static rayMon of enemy6Collision, not this class's own rayMon.
		enemy6Collision.rayMon =1;
		dontDamageB = 0;
	}

	/// <summary>
	/// Update starts this once, because openStar is set before the first wait. The collider is off
	/// while hiding, so the enemy can't be hit until atBome turns it back on.
	/// </summary>
	public virtual IEnumerator  runSwim (){
		openStar = true;
		yield return new WaitForSeconds (0.5F);
		StartCoroutine(Mon2deploy());
		StartCoroutine(Mon3deploy());
		collider.enabled = false;
		StartCoroutine(hide());
		
	}


	/// <summary>
	/// After 3 s of hiding the enemy snaps to x 0, faces the player and rises; 1 s later
	/// dontDamageB becomes 2 and attacks may begin.
	/// </summary>
	public virtual IEnumerator  hide (){
		animation.Stop("idle");
		animation.Play("hide");
		yield return new WaitForSeconds (3);
		animation.Stop("hide");
		Vector3 position = this.transform.position;
		position.x = 0;
		transform.position = position;
		target= GameObject.FindWithTag("player");
		var targetA = target.transform;
		this.transform.LookAt(targetA);
		animation.CrossFade("up");
		yield return new WaitForSeconds (1);
		dontDamageB=2;
	}

	public virtual IEnumerator  Mon3deploy (){
		yield return new WaitForSeconds (3);
		// The flag keeps a second run of the coroutine from spawning another mon3; mon2 below uses
		// the same guard and spawns 1 s later.
		if (!mon3true){
			Instantiate(mon3,new Vector3(-2,-0.2f,-10.4f) ,transform.rotation);
			mon3true = true;
		}
		
	}
	public virtual IEnumerator  Mon2deploy (){
		yield return new WaitForSeconds (4);
		if (!mon2true){
			Instantiate(mon2,new Vector3(2,-0.2f,-10.4f) ,transform.rotation);
			mon2true = true;
		}
		
	}

	public virtual void  atBome (){
		if (dontDamageB == 2){
			this.collider.enabled = true;
			if (valueRay != 2){
				target= GameObject.FindWithTag("player");
				var targetA = target.transform;
				this.transform.LookAt(targetA);
				// Throttles throws: if one fires at time 5 with fireRate 2, the next can fire at
				// time 7 or later.
				if (Time.time > nextFire){
					nextFire = Time.time + fireRate;
					animation.Play("at");
					Instantiate(spark, hand.position ,transform.rotation);
					Instantiate (explosionSound, transform.position, transform.rotation);
					 // The thrown object gets equal local up and forward speed, for example 2 and
					 // 2 with provelocity 2.
					 var shield = (GameObject)Instantiate(Axe,hand.position,transform.rotation);
					( (Rigidbody)shield.GetComponentInChildren(typeof(Rigidbody))).velocity = transform.TransformDirection(new Vector3(0, provelocity, provelocity ) );
				}
			}
		}
		
	}

	public virtual void  Update (){
		var  isOpenstar = true;
		// isOpenstar is always true, so this only checks that ControlSubmon.dontDamage is set and
		// the hide sequence hasn't started.
		if((ControlSubmon.dontDamage == isOpenstar) && !openStar){
			StartCoroutine(runSwim());

		}
		// A living enemy attacks only while z is below -5; at -5 or above it idles instead.
		if (healthRay>0) if (transform.position.z<-5){
			atBome();

		}
		// Past x 11 the enemy is removed without scoring and leaves the shared valueRay count.
		if (transform.position.x>11) {

			MovingMoninDiamon.mmon = 6;
			valueRay--;
			Destroy(gameObject);
			}
		if (healthRay>0) if (transform.position.z>=-5){
			animation.Stop("at");
			animation.CrossFade("idle");
		}
		if (valueRay == 2) {
			animation.Stop("at");
			// Raising idle above the attack layer keeps it in front of any attack clip still
			// playing.
			animation["idle"].layer = 2;
			animation.CrossFade("idle");
			var swpa = GameObject.FindWithTag("exit");
			var transtemp = swpa.transform;
			var dir = transtemp.position - transform.position;
			dir *= Time.deltaTime;
			var dirrotation = Quaternion.LookRotation(dir);
			transform.rotation = dirrotation;
		}
		print(valueRay);
		if (healthRay<= 0){
			this.collider.enabled = false;
			animation.CrossFade("die");
			transform.Translate(Vector3.zero);
		}
	}

	public virtual void  OnTriggerEnter ( Collider   col  ){
		if (col.gameObject.tag == "MachineBullet")
		{
			healthRay=healthRay-1;
		}
		if (col.gameObject.tag== "BomeBullet" || col.gameObject.tag== "radiusBome")
		{
			healthRay=healthRay - 10;
			Instantiate(explosion, transform.position,transform.rotation);
			Instantiate (explosionSound, transform.position, transform.rotation);
		}
		if (col.gameObject.tag == "beam"){
			healthRay = healthRay-20;
		}
		if (col.gameObject.tag == "player"){
			GameObject.FindWithTag("player").GetComponent<controlGun>().restime();
		}


		// Combo and kill timing are credited only when the killing hit didn't come from touching
		// the player.
		if ((healthRay<=0)&&(col.gameObject.tag!="player") ){			
			GameObject.FindWithTag("player").GetComponent<controlGun>().timekillcount();
			controlGun.combo=controlGun.combo+1;
	
		}
		
		if(healthRay<=0){
			valueRay = valueRay - 1;
			this.collider.enabled = false;						
			Instantiate(explosionDie, hand.position,transform.rotation);
			Instantiate (explosionSound, transform.position, transform.rotation);
			if (col.gameObject.tag == "player" || col.gameObject.tag =="BeamBoss"){
				// This assigns points to 0 and adds nothing, so the score added further down is
				// also 0 for these kills.
				GameController.score += points =0;
				starQ = -5;		
			}
			starQ = starQ +3;
			
			if (starQ ==3) dropQuest();
			GameController.score += points;
			enemy6Collision.rayMon = enemy6Collision.rayMon -1;
			GameController.MonDimon = GameController.MonDimon - 1;
			GameController.deadEnemy = GameController.deadEnemy+1;	
			GameController.numLastBomb = GameController.numLastBomb+1;
			GameController.totalEnemies = GameController.totalEnemies - 1;
			Destroy(gameObject);
			 
		}
		
		
	}
	public virtual void dropQuest (){
		Instantiate (Diamon, transform.position,transform.rotation);
	}
	public virtual void  OnCollisionExit ( Collision  collisionInfo  ){
	}
}
