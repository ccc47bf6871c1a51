/*
 * Awake sets offarm to 0 and alivearmB to 1; once offarm is 1, Update deactivates the object and
 * clears alivearmB, stopping its updates.
 */
using UnityEngine;

[System.Serializable]
public class turnoffArmA1 : MonoBehaviour{
public static int alivearmB;
public static int offarm;

	 public virtual void Awake (){
    	offarm = 0;
    	alivearmB = 1;
 	}

  	public virtual void  Update (){
    if (offarm == 1){
     gameObject.active = false;
     alivearmB = 0;
     }
  }
  
}
