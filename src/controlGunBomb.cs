/*
 * Charges and fires a single bomb. Kills raise nukeerint, and once it reaches 20 Update converts
 * it into one stored bomb. A new tap on the button fires the bomb, spawns the bomb object and
 * shakes the main camera.
 */
using UnityEngine;

[System.Serializable]
public class controlGunBomb : MonoBehaviour {
	
	public static int nukeer;
	
	public static int nukeerint;
	public GameObject gunNuke;
	private int ammoNuke =0;
	public GUITexture joyButton;
    private bool JoyHitTest;
	public float ammoBombFreq;
	private float lastShot = 0.0f;
	
	
	public void Awake () {
		ammoNuke = 0;
		nukeer = ammoNuke;
		nukeerint = 0;
	}
	

	public void Start () {
	}
	
	public void OnGUI(){
	}
	
	
	public void Update () {
		
		nukeer = ammoNuke; //For send to menu
		
	if(nukeerint >=20){
		ammoNuke = 1;
		nukeerint = 0;
		}
		// While a bomb is stored, the stock stays capped at 1 and the charge is held at 0, so no
		// charge builds until the bomb is used.
		if(ammoNuke >=1){
		ammoNuke = 1;
		nukeerint=0;
		
		}
        
        // The bar grows linearly with the charge. For example, 10 kills give 113.8*10/20 = 56.9,
        // which is truncated to 56.
        SentMessagenukebar1.nukerA = (int)(113.8f* nukeerint/20);
	
		foreach (Touch touch in Input.touches){
		
			JoyHitTest = joyButton.HitTest(touch.position);
			
			
			// Only TouchPhase.Began counts, so each new tap can fire at most once.
			if(touch.phase == TouchPhase.Began && Time.time > lastShot + ammoBombFreq && ammoNuke > 0 )  Fire();
		}
	}
	
 	public void Fire () {
        
        if(JoyHitTest){
        lastShot = Time.time;
        
        GameObject instNuke = (GameObject)Instantiate (gunNuke, transform.position, transform.rotation);
        GameObject.FindWithTag ("MainCamera").GetComponent<cam>().StartCoroutine(GameObject.FindWithTag ("MainCamera").GetComponent<cam>().CamShanke2());
        
        ammoNuke --;
        }

    }
    public void ItemBomb(){
		}

}
