using UnityEngine;

[System.Serializable]
public class taget : MonoBehaviour{
/// <summary>
/// Nothing in this class reads targat.
/// </summary>
public Transform targat;

  public virtual  void  Update(){
   }// end of updates
  
}
