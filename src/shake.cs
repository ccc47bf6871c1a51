/*
 * Detects phone shakes to release an egg. FixedUpdate high-pass filters the accelerometer by
 * subtracting a low-passed copy and counts sharp z jolts in shakeA. Past ten jolts, Eggdeploy
 * spawns sniper, Egg and go and speeds up the bird and the idle animation. Awake resets
 * MovingEgg.NumEggItem to 1, spawns come and sets the slow bird speed.
 */
using UnityEngine;

[System.Serializable]
public class shake : MonoBehaviour{
	 public float threshold = 0.25f;
	public  float lowPassWait = 1.0f;
	private bool firstTime = true;
	private Vector3 lowPassValue = Vector3.zero;
	public int shakeA;
	public bool EggStop;
	public GameObject Egg;
	private float  aaUpdate = (1.0f / 60.0f);
	/// <summary>
	/// lowPass is 1/60, so each sample moves the filter a sixtieth of the way: from 0 toward a
	/// reading of 3 it goes to 0.05, leaving a delta of 2.95.
	/// </summary>
	private float lowPass = ((1.0f / 60.0f)/1.0f);
	public GameObject come;
	public GameObject go;
	public GameObject sniper; 
 public virtual Vector3 LowpassFilter(Vector3 newSample) {
  lowPassValue = Vector3.Lerp(lowPassValue, newSample, lowPass); 
  return lowPassValue;
 }
    public virtual void Update (){
     animation.CrossFade ("idle"); 
     // Snaps the object to y = 0 once it sinks to 0.1 or lower.
     if (transform.position.y<=0.1f) {
    var pos = transform.position;
    pos.y=0;
    transform.position = pos;
     }
     }
       	 
 
// Fixed update is called in sync with physics
    public virtual void FixedUpdate (){

    		if(firstTime) {
      	// The first sample seeds the filter, so no shake is counted against a zero baseline.
      	lowPassValue =  Input.acceleration;
      	firstTime = false;
     	}else{
      	Vector3 acc = Input.acceleration;
       	Vector3 deltaAcceleration = acc - LowpassFilter(acc);
       
      	// Counts each fixed step where z jumps more than 1 above its smoothed value; shakeA is
      	// cleared only by a successful Eggdeploy.
      	if(Mathf.Abs(deltaAcceleration.z)>=threshold&&deltaAcceleration.z>1){
      		shakeA=shakeA+1;
        		if(shakeA>10){
        		Eggdeploy();
        		EggStop = false;
        	}
       
      	}
     }
    }

	public virtual void Eggdeploy (){
  	// Acts only while NumEggItem is 1; adding 2 makes it 3, so further shakes do nothing until it
  	// is set back to 1, as Awake does.
  	if(EggStop == false && MovingEgg.NumEggItem == 1)
		{
   		animation.Play("excite");  Instantiate(sniper,transform.position,transform.rotation);			
   		Instantiate(Egg,transform.position,transform.rotation);
  		MovingEgg.NumEggItem += 2;
  		shakeA =0;
   		MovingBird.birdSpeed = 2;
   		animation["idle"].speed = 3;		
		animation.Play("flee");
		EggStop = true;
		Instantiate(go, transform.position,transform.rotation );
   			
		}	
	
	 }
	  
	  public virtual void Awake (){
    	Instantiate(come,transform.position,transform.rotation);
    	MovingBird.birdSpeed = 0.5f;
   		animation["idle"].speed = 1;
   		MovingEgg.NumEggItem =1 ;
   		
    
  }
  

}
