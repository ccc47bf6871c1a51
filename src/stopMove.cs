/*
 * Each frame translates the object by a zero vector, so this component leaves its position as it
 * is.
 */
using UnityEngine;

[System.Serializable]
public class stopMove : MonoBehaviour{

 
  public virtual void  Start (){

  }

  public virtual void  Update (){
  transform.Translate(Vector3.zero);
 }
 }
