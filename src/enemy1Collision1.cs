/*
 * Works like enemy1Collision, with a wider lane, a closer attack distance, an "eater" tag that
 * also kills, a shell money reward paid alongside points, and a 1-in-10 drop chance. At z -10 or
 * below, hit tags are ignored, but the death block still runs on any trigger.
 */
using UnityEngine;

[System.Serializable]
public class enemy1Collision1 : MonoBehaviour {
	
	public GameObject explosion;
	public GameObject explosionSound;
	
	public int points;
	
	public GameObject pointsGui;
	
	public int health = 3;
	/// <summary>
	/// Money added to GameController.money when this enemy dies.
	/// </summary>
	public int shell;
	public GameObject[] Item;
	
	public static int damage;
		
	private int starQ;
	
	
	public void Awake () {

	
	}

	public void Update () {
	
	Vector3 position = transform.position;
	// x is kept between -1.382253 and 1.336591.
	position.x = Mathf.Clamp (position.x, -1.382253f, 1.336591f);
	transform.position = position;
		
		

 			// The attack animation plays only while alive and past z -1.2.
 			if(transform.position.z > -1.2f && health >0) GetComponent<Animation>().CrossFade ("at");
 			
			if (health < 0){

			 GetComponent<Collider>().enabled = false;
 			
				GetComponent<Animation>().CrossFade	("die");
			
			transform.Translate(0, -0.1f* Time.smoothDeltaTime,0);

 				}

	}
	
	public void OnTriggerEnter (Collider col) {
		
		// At z -10 or below, no damage is taken and no combo is credited.
		if(transform.position.z <=-10){
		//do nothing.
		
		}
		else
{
	
	if(col.gameObject.tag == "MachineBullet"){
	
	health -= 1;
	
	
	}
	
	
	if(col.gameObject.tag == "player"){
	health -= 99;
	Instantiate (explosion,transform.position, transform.rotation);
	Instantiate (explosionSound,transform.position, transform.rotation);
	}
	if(col.gameObject.tag == "BeamBoss"){
	health -= 99;
	
	Instantiate (explosion,transform.position, transform.rotation);
	Instantiate (explosionSound,transform.position, transform.rotation);
	}
	
	if(col.gameObject.tag == "eater"){
	health -= 99;
	
	Instantiate (explosion,transform.position, transform.rotation);
	Instantiate (explosionSound,transform.position, transform.rotation);
	}
	
	if(col.gameObject.tag == "BomeBullet"){
	health -= 99;
	
	Instantiate (explosion,transform.position, transform.rotation);
	Instantiate (explosionSound,transform.position, transform.rotation);
	}
	
	if(col.gameObject.tag == "radiusBome" ){
	
	health -= 99;
	
	Instantiate (explosion,transform.position, transform.rotation);
	Instantiate (explosionSound,transform.position, transform.rotation);
	
	
	}
	
	
	
	if(col.gameObject.tag == "beam") health -= 20;
	
	if(col.gameObject.tag == "player") GameObject.FindWithTag("player").GetComponent<controlGun>().restime();


	
	// Combo credit sits inside the z guard, so a death at z -10 or below gives no combo.
	if(health < 0 && col.gameObject.tag != "player"){
	
	GameObject.FindWithTag("player").GetComponent<controlGun>().timekillcount();
	controlGun.combo ++;
	
	}
}	
	
	if(health < 0){
	
	GetComponent<Collider>().enabled = false;
	
	Instantiate (explosion,transform.position, transform.rotation);
	Instantiate (explosionSound,transform.position, transform.rotation);
	
	if(col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss") {
	// Contact or BeamBoss deaths set both the points and shell fields to 0, so the later adds give
	// nothing.
	GameController.score += points =0;
	GameController.money += shell=0;
	starQ = -5;
	}
	
	//quest////////////////////////////
	
	starQ += 3;
	
	// The drop chance here is 1 in 10, since Range(0,10) returns 0 to 9.
	if(Random.Range(0,10) == 0){
		if(starQ >=1) dropQuest();
	}
	///////////////////////////////////
	
	GameController.score += points;
	GameController.money += shell;
	
	GameController.deadEnemy ++;
	GameController.numLastBomb ++;
	Vector3 position = transform.position;
	position.y += -1* Time.smoothDeltaTime;
	transform.position = position;
	
	GameController.totalEnemies --;
	
	Destroy(gameObject);
	
	}

    }
    
    public void dropQuest (){
    
    // Only Item[0] to Item[2] can be picked, so the array needs at least three entries.
    int Qitem = Random.Range(0,3);
    
    Instantiate (Item[Qitem],new Vector3(transform.position.x,transform.position.y,transform.position.z),transform.rotation);
    
    }
    public void OnCollisionExit (Collision collisionInfo) {

		
    } 
}
