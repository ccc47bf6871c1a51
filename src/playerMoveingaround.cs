/*
 * Steers the player by device tilt and punishes holding still. Each frame Update turns
 * Input.acceleration.y into curSpeed and orbits the object around target by it, clamps x to
 * Lside..Rside, and runs the stun sway in moverandom. While the tilt stays inside ±0.1 and
 * GameController.endFadeA is false, Countdown lowers startTime from 300. In the fifth still second
 * Timer spawns wornnig once; from the seventh, CountEat spawns a Shark once and rearms after three
 * seconds. Any tilt outside the band calls resetTimer, which restores startTime and the aa and bb
 * guards.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class playerMoveingaround : MonoBehaviour{
	private float timee = 0;
	private float lastShot = 0.0f;
	private Vector3 moveDirection = Vector3.zero;
	private float movementSpeed = 2;
	private float timeStart;
	public float fireRate = 0.5f;
	private float nextFire;
	public GameObject Shark ;
	private bool Eatchoose= false ;
	public float moving ;
	public Vector3 forward ;
	private float startTime = 0.0f; 
 	private float timeRemaining = 0.0f; 
	private float currentTime;
 	private Transform taget;
 	private Vector3 lastPosition= Vector3.zero;
 	public GameObject wornnig;
 	private bool superPowerMode = false; 
 	private bool dead = false;
 	/// <summary>
 	/// bb and aa are one-shot guards: 5 means armed, 4 means the Shark or the warning has already
 	/// been spawned since the last resetTimer.
 	/// </summary>
 	public float bb = 5;
 	public float aa = 5;
 	public float curSpeed = 0f;
 	/// <summary>
 	/// Percentage scale on orbit speed; dontMove sets it to 0 and Update restores 100 once timee
 	/// falls below zero.
 	/// </summary>
 	public float speedContral = 100f;
	public Vector3 filter= Vector3.zero;
	public float Lside ;
	public float Rside ;
 	public  int speedPlayer ;
 	public GameObject stun;
 	public bool timestun= false;
 	/// <summary>
 	/// Stun countdown used by moverandom; its value picks the sway direction.
 	/// </summary>
 	public int gg = 300;
 	public  int degrees=10;
    public  Transform target;
    
   
    
    public virtual void  Awake (){
    	startTime = 300.0f;
    	bb = 5;
    	timestun = false;
 }
 
     
  	public virtual void  Start (){
    	// Layer 1 lets "at" override "idle" on layer -1, and the mixing transform limits "at" to
    	// the joint7 branch, so it plays on that arm while idle drives the rest.
    	animation["at"].layer = 1;
  		animation["idle"].layer = -1; 
  		var  rightArm = transform.Find ("Root/gunNor/joint7") ;
   		animation["at"].AddMixingTransform (rightArm); 
  	}
	  
	  	public virtual void  fxstun (){
    	timestun = true;
    	// Parented to the player so the stun effect follows it while the sway runs.
    	var Stun = (GameObject)Instantiate(stun, new Vector3(transform.position.x, transform.position.y+0.2294784f, transform.position.z + 0.1176418f),transform.rotation);
		Stun.transform.parent = gameObject.transform;
	}
		
		public virtual void  resetTimer (){
    	bb = 5;
    	aa=5;
    	startTime = 300.0f;

 	}
	
  	public virtual void  Timer (){
  	
  	if(aa == 5){
    	aa = 4;
    	Instantiate(wornnig, new Vector3(transform.position.x, transform.position.y+0.7f, transform.position.z),transform.rotation);
    	}
 	}
 	
 	public virtual void  Countdown (){
  	lastShot = Time.time;
   	// Inside the still band startTime falls by frame time, so 300 - startTime is the seconds held
   	// still; e.g. startTime 294.5 gives stillSeconds 5 and the warning.
   	if (curSpeed >= 0.1f || curSpeed <= -0.1f) {
  			resetTimer ();
  		}else{
   			startTime -= Time.deltaTime;
   			var stillSeconds =(int) (300-startTime);
  	    	if(stillSeconds==5)Timer();
  	    	// Starts a coroutine every frame from the seventh still second; the bb guard lets only
  	    	// the first one spawn a Shark.
  	    	if(stillSeconds >6)StartCoroutine(CountEat ());
  		}
   
	}
	

	public virtual IEnumerator  CountEat (){
  		if (curSpeed > 0.1f && curSpeed > -0.1f) {
  			resetTimer ();
  		}else if (curSpeed > -0.1f && curSpeed < 0.1f && bb == 5) {
  			bb = 4;
  				if(!GameController.endFadeA){
  				Instantiate(Shark, transform.position, transform.rotation );
   				// After the wait resetTimer sets startTime back to 300, so the next Shark needs
   				// another full still period.
   				yield return new WaitForSeconds (3);
   				resetTimer ();
   				}
  		}
  	
	}
	
	public virtual void OnEndGame ()
	{
		enabled = false;
	}

  
	public virtual void Update (){
		moverandom();
   		GameObject go=GameObject.FindWithTag("player");
		taget = go.transform;
 		forward = Vector3.zero;
 		// A tilt of 0.3 gives curSpeed 6, which at speedContral 100 orbits the target at 6 degrees
 		// per second; a tilt under 0.005 counts as still.
 		curSpeed = (20*Input.acceleration.y);
		if(!GameController.endFadeA){
		if (curSpeed >= 0.1f ||curSpeed <= -0.1f) {
  			resetTimer ();
		}else{
			Countdown();
    	}
    	}
 		forward.x = Input.acceleration.y;
  		timee -= 1*Time.deltaTime;
    	// timee falls by one per second, so dontMove freezes rotation for about one second and
    	// dontMove2 for about two.
    	if(timee < 0)speedContral = 100f;
    	if(forward.sqrMagnitude > 1)forward.Normalize();
        forward *= Time.deltaTime;
 		// Low-pass smoothing: filter moves 3*deltaTime of the way toward the new sample each
 		// frame.
 		filter = Vector3.Lerp (filter, forward, 3*Time.deltaTime);
 		forward = filter *Time.deltaTime;
 		var pos = transform.position;
 		// The clamp runs before this frame's rotation, so it bounds the position left by the
 		// previous frame's orbit.
 		pos.x = Mathf.Clamp (transform.position.x, Lside, Rside);
 		transform.position = pos;
 		transform.RotateAround (target.position, Vector3.up, curSpeed * Time.deltaTime * speedContral / 100);
 		
 		
   }
   
   
   	public virtual void dontMove (){
   	
   	 	speedContral = 0;
   	 	timee=1;
   		
   	}
   	
   	public virtual void dontMove2 (){
   	
   	 	speedContral = 0;
   	 	timee=2;
   		
   	}
   	
   	public virtual void moverandom(){
   	
  	 if( timestun == true){
   		var sway = 0.0f;
  		// The int cast truncates, so with frames shorter than a second gg drops by one per frame:
  		// at 60 fps the sway moves +x for 49 frames, -x for 100, +x for 75, and ends at 75 after
  		// about 3.75 seconds.
  		gg = (int)(gg - 1*Time.deltaTime);
  			
		if (gg <300 && gg > 250){
  		sway = 2.0f; 
 		transform.Translate(sway* Time.deltaTime,0,0);
 		}
 		
 		if (gg <=250 && gg > 150){
  		sway =-2.0f; 
 		transform.Translate(sway* Time.deltaTime,0,0);
 		}
 		
 		if (gg <=150 && gg > 75){
  		sway = 2.0f; 
 		transform.Translate(sway* Time.deltaTime,0,0);
 		}
 		
 		if (gg <=75){
  		timestun = false; 
  		// Putting gg back to 300 lets the next fxstun replay the full sway.
  		resetTe ();
 		}
  	 		
  	}
  	
   }

    	public virtual void resetTe (){
  	gg = 300;
 	}

	
}
