using UnityEngine;

[System.Serializable]
public class turnoffArmC1 : MonoBehaviour{
public static int offarm;

	 public virtual void Awake (){
    	offarm = 0;
 	}

  	public virtual void  Update (){
    // Deactivating the object stops its Update once the arm is broken.
    if (offarm == 1) gameObject.active = false;
  }
  
}
