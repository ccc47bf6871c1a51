/*
 * Runs one enemy's hit and kill rules. OnTriggerEnter takes health off according to the tag of
 * what touched it. On a kill it disables the collider, plays the effects, updates the shared
 * GameController score and counters, and may drop an item. The next Update then lowers
 * GameController.totalEnemies and destroys the object. lookplayer turns the enemy toward the
 * object tagged "player" while it is alive.
 */
using UnityEngine;

[System.Serializable]
public class enemyWhalebigCollision : MonoBehaviour
{

public GameObject explosion;
	public GameObject explosionSound;
	
	public int points;
	public GameObject pointsGui;
	/// <summary>
	/// A kill needs health below zero, not at zero: starting from 3, bullets take it to 2, 1, 0 and
	/// -1, so the fourth MachineBullet kills.
	/// </summary>
	public int health = 3;
    public GameObject[] Item;
    public static int damage;
    private int starQ;

    public float standbyAt;

    void Awake()
    {
        starQ = 0;
    }
	

public void lookplayer(  ) {
if(health>0)
{
    // The enemy faces the player only once z has dropped below -2.
    if (transform.position.z < -2) {
    GameObject target = GameObject.FindWithTag("player");
    Transform targetRotation = target.transform;
    transform.LookAt(targetRotation);
    animation.Play("idle");
   }
}

}
	
void Update(){

// Setting health to 0 stops this block from running twice before Destroy takes effect.
if(health < 0)
{
    health = 0;
    GameController.totalEnemies -= 1;
	 collider.enabled = false;
	 Instantiate(explosion, transform.position, transform.rotation);
        Instantiate(explosionSound, transform.position, transform.rotation);
        Destroy(gameObject);
   
}




}

	void OnTriggerEnter(  Collider col  ){
	   // A kill turns the collider off, so later triggers of the same step count nothing.
	   if(!collider.enabled) return;
	   // Damage counts only while z is above -10; the player-contact and kill steps below run at
	   // any z.
	   if(transform.position.z > -10 )
	   {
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
		}
		
		if(col.gameObject.tag == "beam" ){
		health -=20;
		}
	   }

        if (col.gameObject.tag == "player")
        {
            GameObject.FindWithTag("player").GetComponent<controlGun>().restime();
        }


        if (health < 0 && col.gameObject.tag != "player")
        {
            GameObject.FindWithTag("player").GetComponent<controlGun>().timekillcount();
            controlGun.combo++;
        }
		// The kill is scored here, but the count decrease and removal wait for the next Update.
		if (health < 0 ) {
       collider.enabled = false;
	 Instantiate(explosion, transform.position, transform.rotation);
        Instantiate(explosionSound, transform.position, transform.rotation);
            if (col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss")
            {
                // This assigns 0 to points and adds that 0, so a kill by the player or a BeamBoss
                // scores nothing here or at the later score line. starQ becomes -5 + 3 = -2, so no
                // item drops.
                GameController.score += points = 0;
				starQ = -5;
            }



            starQ += 3;
            // For any other kill, starQ is 0 + 3 = 3, so an item drops one time in three.
            if (Random.Range(0, 3) == 0 && starQ >= 1) {
                dropQuest();
            }
            GameController.score += points;
		GameController.deadEnemy++;
		GameController.numLastBomb++;
        }
	}
	
	
	 void dropQuest() {
		
        // Gives 0 or 1, so Item needs two entries.
        var Itemrd2 = Random.Range(0, 2);

		

		Instantiate(Item[Itemrd2], transform.position, transform.rotation);

     
    }
	










void  OnCollisionEnter (Collision col){
}
}
