/*
 * Level-select screen for the second world, with the same bottom-right box as the first world's
 * and a fixed-pixel grid of two rows of five, at y 150 and y 350. The constructor copies the ten
 * level2_NEnabled flags into le2_1–le2_10. OnGUI instead reads the keys on each pass and sets
 * GUI.enabled from them before buttons 2 to 10. Each button loads its scene directly, with no
 * sound or fade.
 */
using UnityEngine;

[System.Serializable]
public class SubLevel2 : MonoBehaviour {

public bool le2_1;
public bool le2_2;
public bool le2_3;
public bool le2_4;
public bool le2_5;
public bool le2_6;
public bool le2_7;
public bool le2_8;
public bool le2_9;
public bool le2_10;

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

public SubLevel2(){

le2_1 = PlayerPrefsX.GetBool("level2_1Enabled");
le2_2 = PlayerPrefsX.GetBool("level2_2Enabled");
le2_3 = PlayerPrefsX.GetBool("level2_3Enabled");
le2_4 = PlayerPrefsX.GetBool("level2_4Enabled");
le2_5 = PlayerPrefsX.GetBool("level2_5Enabled");
le2_6 = PlayerPrefsX.GetBool("level2_6Enabled");
le2_7 = PlayerPrefsX.GetBool("level2_7Enabled");
le2_8 = PlayerPrefsX.GetBool("level2_8Enabled");
le2_9 = PlayerPrefsX.GetBool("level2_9Enabled");
le2_10 = PlayerPrefsX.GetBool("level2_10Enabled");
}

public virtual void OnGUI() {

	GUI.Box(new Rect(Screen.width - 1024, Screen.height - 768,1024, 768),"Loader Menu");
	
	// This button is drawn before any gate, so it is clickable whenever GUI.enabled is true as
	// OnGUI begins.
	if(GUI.Button(new Rect(100,150,80 , 100),GUIicon1)) Application.LoadLevel("Level2-1");

		// Each assignment holds until the next one, so a false flag greys out exactly one button.
		GUI.enabled = PlayerPrefsX.GetBool("level2_2Enabled");	
		if(GUI.Button(new Rect(200,150,80 , 100),GUIicon2)) Application.LoadLevel("Level2-2");
		
		GUI.enabled = PlayerPrefsX.GetBool("level2_3Enabled");
		if(GUI.Button(new Rect(300, 150,80 , 100),GUIicon3)) Application.LoadLevel("Level2-3");
		
		GUI.enabled = PlayerPrefsX.GetBool("level2_4Enabled");
		if(GUI.Button(new Rect(400,150,80 , 100),GUIicon4)) Application.LoadLevel("Level2-4");
			 
		GUI.enabled = PlayerPrefsX.GetBool("level2_5Enabled");
		if(GUI.Button(new Rect(500,150,80 , 100),GUIicon5)) Application.LoadLevel("Level2-5");

		
    	GUI.enabled = PlayerPrefsX.GetBool("level2_6Enabled");
		if(GUI.Button(new Rect(100,350,80 , 100),GUIicon6)) Application.LoadLevel("Level2-6");
		
		GUI.enabled = PlayerPrefsX.GetBool("level2_7Enabled");	
		if(GUI.Button(new Rect(200,350,80 , 100),GUIicon7)) Application.LoadLevel("Level2-7");
		
		GUI.enabled = PlayerPrefsX.GetBool("level2_8Enabled");
		if(GUI.Button(new Rect(300,350,80 , 100),GUIicon8)) Application.LoadLevel("Level2-8");
		
		GUI.enabled = PlayerPrefsX.GetBool("level2_9Enabled");
		if(GUI.Button(new Rect(400,350,80 , 100),GUIicon9)) Application.LoadLevel("Level2-9");

		GUI.enabled = PlayerPrefsX.GetBool("level2_10Enabled");
		// The tenth flag unlocks the boss scene LevelBoss2 instead of a Level2-10 scene.
		if(GUI.Button(new Rect(500,350,80 , 100),GUIicon10)) Application.LoadLevel("LevelBoss2");
	
 }
 }
