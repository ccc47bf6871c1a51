/*
 * Drives a character-select screen built with the immediate-mode GUI. A text field edits the
 * player name and three buttons pick an index from 0 to 2. Next saves both to PlayerPrefs and
 * loads the main level. Name and index are static, so other scripts can read them without a
 * reference to this component.
 */
using UnityEngine;

[System.Serializable]
public class ChoosePP : MonoBehaviour {	

	[System.NonSerialized]
  static public string namepp = "";
	public GameObject[] characters;




      [System.NonSerialized]
      static public int characterChosen;
      [System.NonSerialized]
      static public GameObject playerCharacter;

	
	public void Start () {	
	
	}
	
	public void OnGUI() {	
             // Input is capped at 25 characters, and the returned string replaces namepp on every
             // GUI pass.
             namepp = GUI.TextField(new Rect(10, 10, 200, 20), namepp, 25);

             // One object carries the typed name; it is made once, not on every GUI call.
             if (playerCharacter == null) playerCharacter = new GameObject(namepp);
             playerCharacter.name = namepp;
      if(GUI.Button(new Rect(30,200,50,50),"create1")) {
			characterChosen = 0;
		
		}
       if(GUI.Button(new Rect(100,200,50,50),"create2")) {
			characterChosen = 1;
		
		}
      if(GUI.Button(new Rect(200,200,50,50),"create3")) {
			characterChosen = 2;
		
		}
      if(GUI.Button(new Rect(300,300,50,50),"name")) {
			Debug.Log(playerCharacter.name);
		
		}

       if(GUI.Button(new Rect(400,400,50,50),"Next")) {
       	MenuGUI.controlGUINew = 1;

            // Whatever reads these after the level loads must use the same keys, "playername" and
            // "characterChoose".
            PlayerPrefs.SetString("playername", namepp);
      	PlayerPrefs.SetInt("characterChoose",characterChosen);
			Application.LoadLevel("mainlevel");		
		}
	}
	
}
