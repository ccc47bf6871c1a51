/*
 * Fires bombs from a stock that starts at 3 and is capped at 15. A new tap on the button fires
 * once the ammoBombFreq cooldown has passed, spawning the bomb plus a muzzle object that lasts 0.3
 * s. Update publishes the stock to bomber and playerCollision, and sets timeDl to the seconds left
 * on the cooldown. ItemBomb adds two bombs.
 */
using UnityEngine;

[System.Serializable]
public class controlGunLeft : MonoBehaviour {
	
	public int provelocity = 2;
	public Texture2D[] bombCharge;
	public Renderer bomb;
	
	public static float timeDl;
	
	
	public GameObject mm;
	public UnityScript.Lang.Array values;
    public int angle;
    public int speed;

	public GameObject gunBomb;
	private int ammoBomb;
	public GUITexture joyButton;
    private bool JoyHitTest;
	public float ammoBombFreq;
	public int ammoBombType;
	private float lastShot = 0.0f;
	private float ammoBombTimer;
	public static int bomber;

	public float mmb;
	public GUISkin guiSkin;
	
	public bool d1A;
	public bool d2A;
	public bool d1C;
	public bool d1B;
	public bool d2B;
	public bool d2C;
	
	public void Awake () {
		ammoBomb = 3;
	}
	

	public void Start () {
	
	 d2A = true;
	d1A = false;
		
		speed = 10;
 
    values = new UnityScript.Lang.Array();
    values.length = 3;
    values[0] = 220;
    values[1] = 400;
    values[2] = 100;
                          
    // angle ends at the last entry, 100.
    foreach (object value in values) angle = (int)value;
	}
	
	public void OnGUI(){
	
	GUI.skin=guiSkin;
	
	}
	
	
	public void Update () {

	// The stock is published before the cap below is applied, so a value above 15 from ItemBomb
	// can be read for one frame.
	bomber = ammoBomb;
	
	playerCollision.ammoBombgun = ammoBomb;
		
		if(ammoBomb >= 15) ammoBomb = 15;
	foreach (Touch touch in Input.touches){
		
			JoyHitTest = joyButton.HitTest(touch.position);
			
			if(touch.phase == TouchPhase.Began && Time.time > lastShot + ammoBombFreq && ammoBomb > 0 )  Fire();
	}
	    
	    // timeDl goes negative once the cooldown is over. With a freq of 2 and a shot 0.5 s ago,
	    // it is 1.5.
	    timeDl = lastShot + ammoBombFreq - Time.time;
	}
	
 	public void Fire () {
        
        if(JoyHitTest){
        lastShot = Time.time;
        
        GameObject instBomb = (GameObject)Instantiate (gunBomb, transform.position, transform.rotation);
        
        GameObject instMM = (GameObject)Instantiate (mm, transform.position, transform.rotation);
        
        
        instMM.transform.Rotate(0, 0, 0);
        
        Destroy(instMM, 0.3f);
        ammoBomb --;
        }
    }
    public void ItemBomb(){
		
		// Adding 2 can go past 15; the next Update caps it again.
		ammoBomb += 2;
		
		}
}
