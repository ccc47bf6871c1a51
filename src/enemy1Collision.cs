/*
 * Handles an enemy's health, hits and death. Update keeps it within its lane, plays the attack
 * animation when it is close, and sinks it once health is below zero. OnTriggerEnter subtracts
 * health according to the hitting object's tag. A kill by anything other than the player feeds the
 * combo, and any death adds to the score and counters, may drop an item, and destroys the object.
 * Player contact also resets the player's combo through restime.
 */
using UnityEngine;

[System.Serializable]
public class enemy1Collision : MonoBehaviour {
	
	public GameObject explosion;
	public GameObject explosionSound;
	
	public int points;
	
	public GameObject pointsGui;
	
	public int health = 3;
	
	public GameObject[] Item;
	
	public static int damage;
	
	private int starQ;
	
	
	public void Awake () {

	
	}

	public void Update () {
		
		
		Vector3 position = transform.position;
		// x is kept between -1 and 0.9.
		position.x = Mathf.Clamp (position.x, -1f, 0.9f);
		transform.position = position;

 			// The attack animation plays only while alive and past z -2.
 			if(transform.position.z > -2 && health >0) GetComponent<Animation>().CrossFade ("at");
 			
			if (health < 0){

			 GetComponent<Collider>().enabled = false;
 			
				GetComponent<Animation>().CrossFade	("die");
			
			transform.Translate(0, -0.1f* Time.smoothDeltaTime,0);

 				}

	}
	
	public void OnTriggerEnter (Collider col) {
	
	if(col.gameObject.tag == "MachineBullet"){
	
	// Death needs health below zero, so the starting 3 takes four bullets: 3, 2, 1, 0, -1.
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

	// A beam hit takes 20.
	if(col.gameObject.tag == "beam") health -= 20;
	
	if(col.gameObject.tag == "player") GameObject.FindWithTag("player").GetComponent<controlGun>().restime();


	
	if(health < 0 && col.gameObject.tag != "player"){
	
	GameObject.FindWithTag("player").GetComponent<controlGun>().timekillcount();
	controlGun.combo ++;
	
	}
	
	if(health < 0){
	
	GetComponent<Collider>().enabled = false;
	
	Instantiate (explosion,transform.position, transform.rotation);
	Instantiate (explosionSound,transform.position, transform.rotation);
	if(col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss") {
	// The assignment inside += sets the points field itself to 0, so the later score add also
	// gives nothing. starQ starts at -5 in this case.
	GameController.score += points =0;
	
	starQ = -5;
	}
	
	//quest////////////////////////////
	
	starQ += 3;
	
	// The integer Range excludes its upper bound, so the drop chance is 1 in 3.
	if(Random.Range(0,3) == 0){
		if(starQ >=1) dropQuest();
	}
	///////////////////////////////////
	
	GameController.score += points;
	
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
