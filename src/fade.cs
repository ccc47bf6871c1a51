/*
 * Shows a title screen with a single start button, reached after a timed intro. Start raises
 * GameController.OpenGUI and resets fadeDestroy.sentClose. When mma is false it spawns the
 * fade-out texture, waits one second, spawns the fade-in object and clears timeNum so OnGUI starts
 * drawing the screen. Pressing the button restores Time.timeScale, spawns fadback, clears the GUI
 * flags, bumps the shared counters and destroys this object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class fade : MonoBehaviour {
	public GUITexture fadeOutTexture;
	public GameObject fadeInTexture;
	public Texture2D bgGG;
	public float fadeSpeed = 0.3f;
	public bool timeNum;
	public bool fadefrist;
	public int drawDepth = -1000;
	public GameObject fadback;
	private float alpha = 1.0f;
	private int fadeDir = -1;
	public LayerMask mask = -1;
	public GUISkin guiSkin;
	public GameObject firesound;
	public bool mma;
	public void Update (){
		// Time.time is scaled seconds since startup, so fadefrist turns true after four seconds
		// and stays true.
		if(Time.time > 4){
			fadefrist = true;
		}
		GameController.fading = true;
	}
	public void OnGUI () {
		GUI.skin = guiSkin;
		
		if(timeNum == false){
		
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height), bgGG, "title");
		
			// A 256-pixel square offset by 128 on each axis, so it sits centred on screen.
			if(GUI.Button(new Rect(Screen.width/2 - 128, Screen.height/2 - 128, 256, 256), "", "BBfadeOut")){
				fadeDestroy.sentClose += 1;
				firesound.audio.Play();
				GameController.musicPlay += 2;
				Time.timeScale = 1;
				Instantiate(fadback, transform.position, transform.rotation);
				timeNum = true;
				GameController.OpenGUI = false;
				GameController.fading = false;
				fadeDestroy.sentClose2 += 1;
				Destroy (gameObject);
			}
		}
	} 
	public void fadeIn () {
		fadeDir = -1;
	}    
	
	public void fadeOut () {
		fadeDir = 1;
	} 
	
	IEnumerator Start () {
		GameController.OpenGUI = true;
		fadeDestroy.sentClose = 0;
		// Keeps OnGUI from drawing anything; with mma true nothing clears it here.
		timeNum = true;
		alpha = 1;
		fadeIn ();
		if(mma == false){
			Instantiate(fadeOutTexture, new Vector3(0, 0, 1),transform.rotation);
			yield return new WaitForSeconds(1);
			fadeDestroy.sentClose += 1;
			Instantiate(fadeInTexture, new Vector3(0, 0, 1),transform.rotation);
			timeNum = false;
		}
	}
	public void Awake () {
		GameController.OpenGUI = true;
	}
	public void Main () {
	}
}
