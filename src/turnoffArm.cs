/*
 * Awake resets the class-wide offarm flag to 0; once offarm is 1, every frame hides this object's
 * renderer while the object stays active.
 */
using UnityEngine;

[System.Serializable]
public class turnoffArm : MonoBehaviour{
public static int offarm;
	 

	 public virtual void Awake (){
    	offarm= 0;

 	}

  	public virtual void  Update (){
    if (offarm == 1)  renderer.enabled = false;
  }
  
}
