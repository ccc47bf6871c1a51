/*
 * Moves the object along its local z axis at speedPlayer units per second.
 */
using UnityEngine;

[System.Serializable]
public class playermove : MonoBehaviour{
	public float speedPlayer = 2f;
  public virtual void Update (){

  	transform.Translate(0,0,speedPlayer*Time.deltaTime);

  }

  
}
