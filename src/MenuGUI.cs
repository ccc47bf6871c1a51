/*
 * Main menu drawn with immediate-mode GUI in a 960x640 layout that scaledRect stretches to the
 * real screen. OnGUI shows either the main buttons or, while ControlQuality is true, a full-screen
 * panel that sets quality level 0 or 1. Reset only sets controlGUI false, which raises a Yes/No
 * prompt; Yes clears all PlayerPrefs and quits. The play button reads controlGUINew, loaded in
 * Awake, to choose between the helper and mainlevel scenes.
 */
using UnityEngine;

[System.Serializable]
public class MenuGUI : MonoBehaviour {
	public bool ControlQuality = false;

public GameObject soundFx;
public bool muted;
public GUITexture joyButton;
public AudioClip beep;

public Texture Reset;
public Texture Yes;
public Texture No;
public Texture i;
public Texture upgrade;
public Texture facebookz;
public Texture Rate;
public Texture speker;
public Texture spekeroff;

public GUISkin customSkin;
public bool muteS;
public Texture2D playButton;
public Texture2D optionButton;
private GUITexture PlayButton;

public bool controlGUI = true;
public static int controlGUINew;

public Texture Gamecenter;

public GUIStyle hi;
public GUIStyle low;

public Texture Gra;


public GUIStyle blacks;
public GUIStyle blacks2;
public GUIStyle blacks3;

	public MenuGUI () {
	}
	
	public static float customWidth = 960;
	public static float customHeight = 640;

	/// <summary>
	/// Each value is scaled by the screen size over the layout size, separately per axis: on a
	/// 1920x960 screen, x 480 becomes 960 and y 320 becomes 480, so buttons stretch when the aspect
	/// ratio differs.
	/// </summary>
	public static Rect scaledRect(float x, float y, float width, float height)
	{
		
    x = x * Screen.width / customWidth;
    y = y * Screen.height / customHeight;
    width = width * Screen.width / customWidth;
    height = height * Screen.height / customHeight;

    return new Rect(x, y, width, height);
	
}


	
	public virtual void Awake () {
	
	ControlQuality = false;
	// Loads the "tutorial seen" flag that helpernext saves.
	controlGUINew = PlayerPrefs.GetInt("controlGUINew", controlGUINew);
        controlGUI = true;
	}
	public virtual void Update () {
}

	public virtual void OnGUI () {
	GUI.skin = customSkin;
	
		if (!ControlQuality)  {
	     if(GUI.Button(scaledRect(customWidth/2+370,customHeight/2+180,96,96), Reset ))
			{	
			controlGUI = false;
			
			soundFx.audio.Play();
		}
					
					// While controlGUI is false a reset is awaiting an answer, and the Yes and No
					// buttons are redrawn every pass until one is pressed.
					if (!controlGUI)//เริ่มใหม่
					{
	   			if(GUI.Button(scaledRect(customWidth/2-150,customHeight/2-100,128,128), Yes)) 
	   			
			{
			controlGUINew = 0;
			controlGUI = true;
			// This also removes the stored controlGUINew, so on the next launch Awake falls back
			// to the static's value and the play button leads to the helper scene.
			PlayerPrefs.DeleteAll();
			Application.Quit();
			}	
			
	   			if(GUI.Button(scaledRect(customWidth/2+50,customHeight/2-100,128,128), No)) 
	   			
			{
			controlGUI = true;
		}		
					
			}	
	
		if(GUI.Button(scaledRect(customWidth/2-380,customHeight/2+190,96,96), i)) 
		{		
		soundFx.audio.Play();
		Application.LoadLevel("credits");
	}
	
		if(GUI.Button(scaledRect(customWidth/2-470,customHeight/2+190,96,96), facebookz)) 
 		{		
 		soundFx.audio.Play();
		Application.OpenURL("http://www.facebook.com/ExampleGamePage");
	}
	
		if(GUI.Button(scaledRect(customWidth/2+220,customHeight/2+140,196,196), upgrade)) 	
		{
		soundFx.audio.Play();
		ControlQuality = true;
	}	
	

	
	
		// Only one of the two textures is drawn in this rect each pass, chosen by muted, so the
		// same spot toggles between mute and unmute.
		if(!muted && GUI.Button(scaledRect(880,20,64,64), speker))
			{
			soundFx.audio.Play();
			AudioListener.volume = 0;
			muted = true;
		}
		else if (muted && GUI.Button(scaledRect(880,20,64,64), spekeroff))
			{
			soundFx.audio.Play();
			AudioListener.volume = 1;
			muted = false;
		}	 
							
				if(GUI.Button(scaledRect(customWidth/2-256,customHeight/2+85 ,512,128), "", "playgame"))
	      	{
				soundFx.audio.Play();
				// Any value other than 0 or 1 loads no scene.
				if(controlGUINew == 0){
				Application.LoadLevel("helper");
				}
				
				else if(controlGUINew == 1){
				soundFx.audio.Play();
				Application.LoadLevel("mainlevel");
				
				}
			}
			
		}
		
		// This is checked after the main block, so pressing upgrade draws the panel in that same
		// pass.
		if(ControlQuality == true)  {
			string[] graphic = QualitySettings.names;
			int quality = QualitySettings.GetQualityLevel();
			
			print(quality);
			
		GUI.Box(new Rect(0, 0, Screen.width, Screen.height), "", blacks);
			
			// These rects are in the 960x640 layout, like the rest, and scaledRect fits them to the
			// screen.
			if (GUI.Button(scaledRect(customWidth/2-256+80,customHeight/2-80,512,171), "", low)) {
			soundFx.audio.Play();
			// Level 0 is the value that low and lowpa test for when they switch off their light
			// and particles.
			QualitySettings.SetQualityLevel(0, true);
			}
			
			if (GUI.Button(scaledRect(customWidth/2-256+80,customHeight/2+120 ,512,171), "", hi))
			{
			QualitySettings.SetQualityLevel(1, true);
			soundFx.audio.Play();
			}
			
			GUI.Box(scaledRect(customWidth/2-256+100,0 ,512,171), Gra);
			
			GUI.Box(scaledRect(customWidth/2+128-150,customHeight/2-50 ,256,128), "LOW GRAPHIC", blacks3);
			
			GUI.Box(scaledRect(customWidth/2+128-150,customHeight/2+150 ,256,128), "HIGH GRAPHIC", blacks3);

			if(GUI.Button(scaledRect(customWidth/2+350,customHeight/2+200,128,128), "OK")) 
	   			{	
	   			soundFx.audio.Play();
			ControlQuality = false;
		}	
			}
		
	}

	public virtual void muteSound () {
	}
}
