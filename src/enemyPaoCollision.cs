/*
 * Moves one enemy forward at speed, keeps its x inside -1 to 0.9, and faces the player with the
 * idle animation once it reaches z = -3.5 or closer. Near z = -0.5 its health is forced negative,
 * and past z = 1 it is removed and taken off GameController.totalEnemies. Trigger hits reduce
 * health by tag. A hit that leaves health below zero disables the collider, plays the die
 * animation, reports the kill to controlGun, updates the GameController counters including
 * MonDimon, and destroys the object.
 */
using UnityEngine;

[System.Serializable]
public class enemyPaoCollision : MonoBehaviour
{

public GameObject explosion;
	public GameObject hit;
	 public GameObject hitbeam;
    public GameObject explosionSound;
	
	public int points;
	public GameObject pointsGui;
	public int health;
	public GameObject target;
    public GameObject[] Item;
    public static int damage;
    private  int starQ;
    public float closeDistance = 1f;
    public float speed = 2;
    private int dontDamageB;
    void Awake()
    {
    }
	/// <summary>
	/// Called once per frame from Update after the x clamp; the forward move runs whatever the
	/// health, and only the attack-facing branch needs health above zero.
	/// </summary>
	public void lookplayer(  ) {
        transform.Translate(Vector3.forward * speed * Time.deltaTime);
if(health>0)
{
    if (transform.position.z > -3.5f) {
    transform.LookAt(null);
    animation.CrossFade("at");
    }
}
    if (transform.position.z <= -3.5f) {
    target = GameObject.FindWithTag("player");
    Transform targetRotation = target.transform;
    transform.LookAt(targetRotation);
    animation.CrossFade("idle");
   }

}
	
	 void Update(){


        float newX = Mathf.Clamp(transform.position.x, -1f, .9f);
        Vector3 v = transform.position;
        v.x = newX;

        transform.position = v;
lookplayer();

    // Runs every frame at this depth, so health keeps dropping by 99 per frame; removal waits for
    // the z > 1 check below or for a trigger kill.
    if (transform.position.z >= -0.5f) {
        health -= 99;
    }


    if (transform.position.z > 1) {
    GameController.totalEnemies -= 1;
    Destroy (gameObject);
    }

}

	void OnTriggerEnter(  Collider col  ){
    if(col.gameObject.tag == "MachineBullet"){
      health -= 1 ;
     
    }
	 if(col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss"){
		health -=99 ;
		Instantiate(explosion, transform.position, transform.rotation);
        Instantiate(explosionSound, transform.position, transform.rotation);
		}
		
		if(col.gameObject.tag == "BomeBullet" || col.gameObject.tag =="radiusBome"){
		health -=99 ;
			Instantiate(explosion, transform.position, transform.rotation);
        Instantiate(explosionSound, transform.position, transform.rotation);
		animation.CrossFade("die");
		}
            if (col.gameObject.tag == "beam" )
            {
                health -= 20;
            }

        if(col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss"){
           GameObject.FindWithTag("player").GetComponent<controlGun>().restime();

        }

        if (col.gameObject.tag == "player")
        {
            GameObject.FindWithTag("player").GetComponent<controlGun>().restime();
        }
        if(health < 0 && col.gameObject.tag != "player")
        {
            GameObject.FindWithTag("player").GetComponent<controlGun>().timekillcount();
            controlGun.combo++;
        }

		if (health < 0 ) {
        collider.enabled = false;

        transform.Translate(Vector3.zero);
        animation.CrossFade("die");
        transform.LookAt(null);
         Instantiate(explosion, transform.position, transform.rotation);
        Instantiate(explosionSound, transform.position, transform.rotation);

            if (col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss")
            {
                // Zeroes points, so a kill by player or BeamBoss contact adds nothing to score
                // here or in the add below.
                GameController.score += points = 0;
            }
		  	
            if (Random.Range(0, 3) == 0 && starQ >= 1)
            {
                dropQuest();
            }
       
		   GameController.score += points;
		GameController.MonDimon--;
		GameController.deadEnemy++;
		GameController.numLastBomb++;	
		GameController.totalEnemies -= 1;
        Destroy (gameObject);
		
        }
	}
	
	
	 void dropQuest() {
		
        // The integer overload excludes its max, so this is always 0 and only Item[0] is ever
        // spawned.
        var Itemrd2 = Random.Range(0, 1);

		
		Instantiate(Item[Itemrd2], transform.position, transform.rotation);
      
    }
	
	

void  OnCollisionExit (Collision collisionInfo){
   
}
}
