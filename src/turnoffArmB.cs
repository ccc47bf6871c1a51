/*
 * Hides the renderer once the shared static offarm flag equals 1.
 */
using UnityEngine;

[System.Serializable]
public class turnoffArmB : MonoBehaviour{
public static int offarm; 

	 public virtual void Awake (){
    	// Static, so any instance's Awake clears it for every instance.
    	offarm= 0;

 	}

  	public virtual void  Update (){
    if (offarm == 1) renderer.enabled = false;
  }
  
}
