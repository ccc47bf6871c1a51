/*
 * Main looks up the MenuGUI component on the same object, keeps it in script and calls its
 * muteSound; Update is empty.
 */
using UnityEngine;

[System.Serializable]
public class sound : MonoBehaviour{
 public MenuGUI script;

public  virtual void Update (){
    	 }// end of updates
  
public  virtual void Main (){
	script = (MenuGUI)GetComponent("MenuGUI");
	 script.muteSound();
}
}
