/*
 * Awake sets offarm to 0 and alivearmA to 1; once offarm is 1, Update deactivates the object and
 * clears alivearmA, stopping further updates.
 */
using UnityEngine;

[System.Serializable]
public class turnoffArmPu : MonoBehaviour{
public static int offarm;
public static int alivearmA;
 
 public virtual void Awake (){
  offarm = 0;
  alivearmA = 1;
 }

  public virtual void  Update (){
    if (offarm == 1){
     gameObject.active = false;
     alivearmA = 0;
     }
  }
  
}
