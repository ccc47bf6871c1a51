/*
 * Level-select screen for the first world: a fixed-pixel grid of icon buttons that load scenes,
 * plus a button that deletes all PlayerPrefs. The constructor copies the sixteen levelNEnabled
 * flags into le1–le16, but OnGUI reads the same keys again on every pass. It sets GUI.enabled from
 * them before each of the last eleven buttons, so locked levels draw greyed out and ignore clicks.
 * The reset button and the first five icons are drawn before any gate is set.
 */
using UnityEngine;

[System.Serializable]
public class SubLevel1 : MonoBehaviour {
public bool le1;
public bool le2;
public bool le3;
public bool le4;
public bool le5;
public bool le6;
public bool le7;
public bool le8;
public bool le9;
public bool le10;
public bool le11;
public bool le12;
public bool le13;
public bool le14;
public bool le15;
public bool le16;

public GameObject soundFx;
public Texture2D GUIicon1;


public Texture2D GUIicon2;
public Texture2D GUIicon3;
public Texture2D GUIicon4;
public Texture2D GUIicon5;
public Texture2D GUIicon6;
public Texture2D GUIicon7;
public Texture2D GUIicon8;
public Texture2D GUIicon9;
public Texture2D GUIicon10;
public Texture2D GUIicon11;
public Texture2D GUIicon12;
public Texture2D GUIicon13;
public Texture2D GUIicon14;
public Texture2D GUIicon15;
public Texture2D GUIicon16;

public Texture2D ResetMap;

public GameObject fade;


public SubLevel1(){

le1 = PlayerPrefsX.GetBool("level1Enabled");
le2 = PlayerPrefsX.GetBool("level2Enabled");
le3 = PlayerPrefsX.GetBool("level3Enabled");
le4 = PlayerPrefsX.GetBool("level4Enabled");
le5 = PlayerPrefsX.GetBool("level5Enabled");
le6 = PlayerPrefsX.GetBool("level6Enabled");
le7 = PlayerPrefsX.GetBool("level7Enabled");
le8 = PlayerPrefsX.GetBool("level8Enabled");
le9 = PlayerPrefsX.GetBool("level9Enabled");
le10 = PlayerPrefsX.GetBool("level10Enabled");
le11 = PlayerPrefsX.GetBool("level11Enabled");
le12 = PlayerPrefsX.GetBool("level12Enabled");
le13 = PlayerPrefsX.GetBool("level13Enabled");
le14 = PlayerPrefsX.GetBool("level14Enabled");
le15 = PlayerPrefsX.GetBool("level15Enabled");
le16 = PlayerPrefsX.GetBool("level16Enabled");

}

public virtual void OnGUI() {

	// The 1024x768 box is anchored to the bottom-right corner: on a 1280x800 screen it starts at
	// (256, 32). The buttons keep absolute positions measured from the top-left.
	GUI.Box(new Rect(Screen.width - 1024, Screen.height - 768,1024, 768),"Loader Menu");
	
	// This removes every PlayerPrefs key the game has stored, not only the keys this screen reads.
	if(GUI.Button(new Rect(600,100,80,100),ResetMap)){
	soundFx.audio.Play();
	PlayerPrefs.DeleteAll();
	}
	
	// The fade object is spawned at this object's position and rotation before loading levelBoss3;
	// only this button and the next one spawn it.
	if(GUI.Button(new Rect(900,500,256,256),GUIicon1)){ //Boss	
	Instantiate(fade, transform.position, transform.rotation);
	soundFx.audio.Play();
	Application.LoadLevel("levelBoss3");
	}
	
	if(GUI.Button(new Rect(200,150,80 , 100),GUIicon2)){
	soundFx.audio.Play();
	Instantiate(fade, transform.position, transform.rotation);
	Application.LoadLevel("IceDef");

	}
	
		
	if(GUI.Button(new Rect(300, 150,80 , 100),GUIicon3)){
	soundFx.audio.Play();
	Application.LoadLevel("IceItem");
		}
 
	
	if(GUI.Button(new Rect(400,150,80 , 100),GUIicon4)){
	soundFx.audio.Play();
	Application.LoadLevel("IceWay");
	}

		 
	if(GUI.Button(new Rect(500,150,80 , 100),GUIicon5)){
	soundFx.audio.Play();
	Application.LoadLevel("MapBoss");
	}
	
	
    	// GUI.enabled stays in force until it is reassigned, so each gate covers only the button
    	// drawn right after it; a false flag draws that button greyed and makes it return false.
    	GUI.enabled = PlayerPrefsX.GetBool("level6Enabled");
		if(GUI.Button(new Rect(100,350,80 , 100),GUIicon6)){
	    soundFx.audio.Play();
		Application.LoadLevel("Level1-6");
			}
		
		GUI.enabled = PlayerPrefsX.GetBool("level7Enabled");	
		if(GUI.Button(new Rect(200,350,80 , 100),GUIicon7)){
		soundFx.audio.Play();
		Application.LoadLevel("Level1-7");
		}	
		
		GUI.enabled = PlayerPrefsX.GetBool("level8Enabled");
		if(GUI.Button(new Rect(300,350,80 , 100),GUIicon8)){
		soundFx.audio.Play();
		Application.LoadLevel("Level1-8");
		}
		
		GUI.enabled = PlayerPrefsX.GetBool("level9Enabled");
		if(GUI.Button(new Rect(400,350,80 , 100),GUIicon9)){
			soundFx.audio.Play();
		Application.LoadLevel("Level1-9");
		}
		
		GUI.enabled = PlayerPrefsX.GetBool("level10Enabled");
		if(GUI.Button(new Rect(500,350,80 , 100),GUIicon10)){
			soundFx.audio.Play();
		Application.LoadLevel("Level1-10");
		}
		
		GUI.enabled = PlayerPrefsX.GetBool("level11Enabled");	
		if(GUI.Button(new Rect(100,450,80 , 100),GUIicon11)){
		soundFx.audio.Play();
		Application.LoadLevel("Level1-11");
		}
		
		GUI.enabled = PlayerPrefsX.GetBool("level12Enabled");	
		// Level 12 takes the row's free slot at 500.
		if(GUI.Button(new Rect(500,450,80 , 100),GUIicon12)){
			soundFx.audio.Play();
		Application.LoadLevel("Level1-12");
		}
		
		GUI.enabled = PlayerPrefsX.GetBool("level13Enabled");	
		if(GUI.Button(new Rect(200,450,80 , 100),GUIicon13)){
			soundFx.audio.Play();
		Application.LoadLevel("Level1-13");
		}
		
		GUI.enabled = PlayerPrefsX.GetBool("level14Enabled");
		if(GUI.Button(new Rect(300,450,80 , 100),GUIicon14)){
			soundFx.audio.Play();
		Application.LoadLevel("Level1-14");
		}
		
		GUI.enabled = PlayerPrefsX.GetBool("level15Enabled");
		if(GUI.Button(new Rect(400,450,80 , 100),GUIicon15)){
			soundFx.audio.Play();
		Application.LoadLevel("Level1-15");
		}
		
		GUI.enabled = PlayerPrefsX.GetBool("level16Enabled");
		// The sixteenth flag gates the first boss scene rather than a Level1-16 scene.
		if(GUI.Button(new Rect(600,450,80 , 100),GUIicon16)){//Boss
		soundFx.audio.Play();
		Application.LoadLevel("levelBoss1");
	}
	// GUI.enabled is restored so that GUI drawn after this method in the same frame is not left
	// disabled by the last flag.
	GUI.enabled = true;
	
 }
 }
