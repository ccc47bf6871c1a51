/*
 * Drives the main touch-fired gun. Each frame Update runs down the boost timer, picks a fire tier
 * (0, 1 or 2) from the static kill combo, and fires while a finger rests on the joystick button
 * and that tier's interval has passed. Fire plays the attack animation, spawns a short-lived
 * muzzle object and the bullet for the current tier. Enemy scripts call timekillcount and raise
 * combo on kills, and call restime on player contact. When timekill runs out, combo resets, so
 * kills must keep coming to hold a tier. The static fields are shared with other scripts and reset
 * in Awake.
 */
using UnityEngine;

[System.Serializable]
public class controlGun : MonoBehaviour {
	
	public GameObject mm;
	public Transform mmTraget;
	
    public UnityScript.Lang.Array values;
    public int angle;
    public int speed;
	
    public GameObject machie;
    public GameObject machie1;
	public GameObject machie2;
	public GUITexture joyButton;
    private bool JoyHitTest;
	public float machineFreq = 0.1f;
	public int machieType;
	private float lastShot = 0.0f;
	private float machieTimer;
	public static float timeAmmo;
	public static float timekill;
	
	public static bool OpenAmmo;
	
	public static float hptime;
	public float starttime;
	
	public RaycastHit[] hits = null;
	public static int combo;
	
	public void Awake () {
		starttime = Time.time; 
		timekill = 0; 
		hptime = 0;
		combo = 0;
	}

	
	public void Start () {
		GetComponent<Animation>()["at"].layer = 1;  
        GetComponent<Animation>()["idle"].layer = -1;  
         
        // "at" sits on a higher layer than "idle" and is mixed only from this bone down, so the
        // shooting pose blends over the idle motion.
        Transform upperBodyBone = transform.Find("Root/gunNor/joint7");           
        GetComponent<Animation>()["at"].AddMixingTransform(upperBodyBone);
        OpenAmmo = true;
        speed = 10;
 
	values = new UnityScript.Lang.Array();
    values.length = 3;
    values[0] = 220;
    values[1] = 400;  
    values[2] = 100;      
                          
    // The loop assigns every entry in turn, so angle ends at the last one, 100.
    foreach (object value in values) angle = (int)value;
	}
	
	public void Update () {
		
		machieTimer -= 1* Time.deltaTime;
		
		// timeAmmo scales the boost timer as 63*timer/10: a fresh 16-second boost gives 100.8, and
		// 10 seconds gives 63.
		timeAmmo = 63* machieTimer/10;
		
		if (machieTimer < 0){
		
		machieTimer = 0;
		
		// When the boost timer expires with combo between 6 and 14, the gun falls back to tier 0
		// and OpenAmmo is set again.
		if (combo > 5 && combo < 15){
		
		machieType = 0;
		OpenAmmo = true;
		}
		}
		if (combo == 0){
		
		machieType = 0;
		}
		
		//other machine gun
		
		if (combo == 5) {  // <-- COMBO HERE
		// Combo 5 is moved to 6 at once, so this block runs only once per climb. From tier 0 it
		// gives tier 1 for 16 seconds.
		combo = 6;
		machieType ++;
		machieTimer = 16;
		OpenAmmo = false;
		}
		
		if (combo >= 15){  // <-- COMBO HERE
		
		OpenAmmo = false;
		
		// At combo 15 or more, tier 2 is forced on every frame and the timer is left as it is.
		machieType = 2;

		machieTimer += 0;
		
		}
	
		foreach (Touch touch in Input.touches){
		
			JoyHitTest = joyButton.HitTest(touch.position);
			
			if(machieType ==0){
			machineFreq = 0.15f;
			// Only a stationary touch counts, so a held finger keeps firing. The minimum gap is
			// 0.15 s for tier 0, 0.1 s for tier 1 and 0.09 s for tier 2.
			if(JoyHitTest && touch.phase == TouchPhase.Stationary && Time.time > lastShot + machineFreq) Fire();
			}
			else if(machieType ==1){
			machineFreq = 0.1f;
			if(JoyHitTest && touch.phase == TouchPhase.Stationary && Time.time > lastShot + machineFreq) Fire();
			}
			
			else if(machieType ==2){
			machineFreq = 0.09f;
			if(JoyHitTest && touch.phase == TouchPhase.Stationary && Time.time > lastShot + machineFreq) Fire();
			}
		}
		
		hptime += 1* Time.deltaTime;
		
		
		timekill -= 1* Time.deltaTime;
		
		// Each kill sets timekill to 5 through timekillcount, so five seconds without a kill
		// clears the combo.
		if(timekill < 0) combo = 0;
		
		if(hptime > timekill) combo = combo;
	}
	
 	public void Fire () {
        // JoyHitTest holds the result for the last touch tested in Update, so a shot happens only
        // if that touch is on the button.
        if(JoyHitTest){
        
        GetComponent<Animation>().Play("at");  
         
        lastShot = Time.time;
        GameObject instMM = (GameObject)Instantiate (mm, mmTraget.position, mmTraget.rotation);
        
        
        instMM.transform.Rotate(0, 0, 0);
        
        Destroy(instMM, 0.05f);
		
        if(machieType ==0){
        
       // Only tier 0 writes the shared bullet speed; the other tiers leave it at whatever value
       // was last set.
       bulletMoving.speedBullet= 10;
		Instantiate (machie,mmTraget.position, transform.rotation);
		}
		else
		if(machieType ==1){
		
		Instantiate (machie1, mmTraget.position, transform.rotation);
		}
		
		else if(machieType ==2){
		
		Instantiate (machie2, mmTraget.position, transform.rotation);
		}
         }
    }
    
    /// <summary>
    /// Raises combo to at least 15, so the next Update forces tier 2. It also sets timekill to 10,
    /// which is twice the window a single kill gives.
    /// </summary>
    public void ItemMachine(){

	OpenAmmo = false;
	
	if (combo < 15){ combo = 15;
	}
	else combo += 0;
	machieTimer = 10;
	timekill = 10;
	machieType = Mathf.Clamp(machieType,0,2);
	}
	
	public void killcombo(){
	}
	
	public void restime (){
	hptime = starttime;
	combo = 0;
	OpenAmmo = true;
	}
	
	public void timekillcount (){
	
	// Each kill also adds to the bomb charge that controlGunBomb turns into a bomb at 20.
	controlGunBomb.nukeerint ++;
	timekill = 5;
	}

}
