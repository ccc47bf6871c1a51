/*
 * Runs an enemy that throws an Axe from hand and spawns an AxeSt child at hand2 on a timer, pauses
 * after two throws to walk sideways, and reverses direction when it bumps objects tagged blockL or
 * blockR. Update schedules the throws through lastShot and timedelay. It also starts resetnum,
 * which after four seconds clears the throw count and the block flags. Trigger hits lower health
 * by tag. A killing hit reports to controlGun, updates the GameController counters, may drop a
 * pickup and disables the collider, and the dead call in Update then destroys the object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class enemyangleCollision : MonoBehaviour
{
    private float randomRange;
    private angleAIStatus status = angleAIStatus.Idle;
    public float speedwalk = -0.5f;
    private int starQ;
    private float machineFreq;
    private float lastShot;
    public bool at;

    public Transform eye;
    public Transform hand;
   public Transform hand2;
    public GameObject target;
  public bool idle = false;
    public bool hiding = false;
    public float fireRate = 2f;
    private float timedelay;

    public GameObject Bowl;
    private float nextFire = 1;
    private int eat;
    private int attack1;

    public float SpeedAnim;
    public float rdSpeed;
    public static float hpbar;
	public GameObject explosion;
	public GameObject hit;
	 public GameObject hitbeam;
    public GameObject explosionSound;
	public int points;
	public GameObject pointsGui;
	public int health;
		public GameObject[] Item;
	
	
		public float randomNum;
	
	public GameObject[] enemies;
	
    int numeAt;
	
	public bool attackone;
	
	public float attackDistance;
	
	public GameObject Axe;
	public GameObject AxeSt;
	
			bool blockLz;
			bool blockRz;

    public string ko;

    void Awake()
    {
        eat = 0;
       
       
        // Integer Range(5,10) gives 5 to 9 seconds before the first throw, counted from lastShot,
        // which starts at 0.
        timedelay = Random.Range(5,10);
        numeAt = 0;
  

       starQ = 0;
        ko = "L";
    }
		
    public void ifstyleOne()
    {
        StartCoroutine(styleOne());
    }

    /// <summary>
    /// lastShot is stamped first, so the timer check in Update stays false for the next timedelay
    /// (5) seconds; numeAt only rises after the 0.4 second wait.
    /// </summary>
    public IEnumerator styleOne()
    {
        lastShot = Time.time;
        idle = true;
        at = true;
        timedelay = 5;
		   GameObject clonez = Instantiate(Axe, hand.position, transform.rotation) as GameObject;
	
	
		GameObject clone = Instantiate(AxeSt, hand2.position, transform.rotation) as GameObject;
			clone.transform.parent = gameObject.transform ;
        animation.Play("idle");
        yield return new WaitForSeconds(0.4f);
        at = true;
        idle = false;
        numeAt++;
    }


    public void dead()
    {
        Destroy(gameObject);

    }
	
	/// <summary>
	/// Draws a fresh 5 to 9 second delay; after 4 seconds numeAt returns to 0, which lets the timer
	/// check in Update throw again.
	/// </summary>
	IEnumerator  resetnum ()
	{
        timedelay = Random.Range(5, 10);
        print("");
        idle = false;
      yield return new WaitForSeconds(4);
      numeAt = 0;
        blockLz = false;
        blockRz = false;
       idle = false;
        
    }
	 void Update () {
     print(timedelay);
		// After two throws it walks sideways until the count clears; idle, set below, lets only
		// the first frame start resetnum.
		if(numeAt == 2)
		{
	animation.Play("idle0");
        transform.Translate(1 * speedwalk * Time.deltaTime, 0, 0);
        if (!idle) StartCoroutine(resetnum());
        idle = true;

		}
		
		// While a block flag stays set, a new resetnum starts every frame until the oldest one
		// clears the flag four seconds later.
		if(blockLz && health > 0)
		{
	   animation.Play("idle0");
			StartCoroutine(resetnum());
     
		}
		
	   if (blockRz && health > 0)
       {
	   animation.Play("idle0");
			StartCoroutine(resetnum());
      	
	   }


        if (health < 0) {
	  dead();
		}
		
		
		
		// Example: with timedelay 7 and lastShot 0, the first throw comes once Time.time passes 7;
		// later throws wait 5 seconds each until two have been made.
		if(Time.time > lastShot + timedelay && health >= 1 && numeAt != 2){
		StartCoroutine(styleOne());
		}

        if (health > 0 && !idle) animation.CrossFade("idle");
	}
	
	/// <summary>
	/// Hitting blockL sends it toward +x and blockR toward -x by flipping the sign of speedwalk.
	/// </summary>
	void  OnCollisionEnter (Collision col){
   if(col.gameObject.tag == "blockL")
   {
    blockRz = true;
        speedwalk = 1f;

   }
   
      if(col.gameObject.tag == "blockR")
   {
	blockLz = true;
	speedwalk = -1f;
   }
}
	
	void  OnTriggerEnter (  Collider col  ){
	
	    if(col.gameObject.tag == "MachineBullet"){
        health -= 1;
        	Instantiate(explosionSound, transform.position, transform.rotation);
    }
	
	  if(col.gameObject.tag == "player"){
      health -= 1;
        GameObject.FindWithTag("player").GetComponent<controlGun>().restime();
			Instantiate(explosion, transform.position, transform.rotation);
        Instantiate(explosionSound, transform.position, transform.rotation);
    }
	
	   if(col.gameObject.tag == "BomeBullet"){
        health -= 20;
        Destroy(col.gameObject);
        Instantiate(explosion, transform.position, transform.rotation);
        Instantiate(explosionSound, transform.position, transform.rotation);
    }
	
	if(col.gameObject.tag == "beam" ){
        health -= 100;

        Instantiate(hitbeam, eye.position, transform.rotation);
        Instantiate(explosionSound, transform.position, transform.rotation);
    }
		
	
        if (health < 0 && col.gameObject.tag != "player")
        {
            GameObject.FindWithTag("player").GetComponent<controlGun>().timekillcount();
            controlGun.combo++;
        }
   
	   
		if (health < 0 ){


	
	Instantiate(explosion, hand2.position, transform.rotation);
        Instantiate(explosion, hand.position, transform.rotation);
        Instantiate(explosionSound, transform.position, transform.rotation);
	  
            if (col.gameObject.tag == "player")
            {
                GameController.score += points = 0;
                starQ = -5;
            }

            starQ += 3;
            // Range(0,2) gives a one-in-two chance, and starQ equals 3 only on a kill not caused
            // by the player (0 + 3); a player kill leaves -2.
            if (Random.Range(0, 2) == 1 && starQ == 3)
            {
                dropQuest();
            }
           
         GameController.score += points;
			GameController.totalEnemies -= 1;
		 	// Disabling the collider stops further triggers from repeating this block before
		 	// dead() runs in the next Update.
		 	collider.enabled = false;
			collider.isTrigger = true;
		GameController.deadEnemy++;
		GameController.numLastBomb++;		
		
        }
	}	
	
	

	
	
	
	void OnGUI() {

	
    }
	
	
	 void dropQuest() {
	var Itemrd2= Random.Range(0,5);
		Instantiate(Item[Itemrd2], transform.position, transform.rotation);
      
    }
	








}
