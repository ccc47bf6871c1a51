using UnityEngine;

[System.Serializable]
public class playerRotate : MonoBehaviour{
	public float speedContral = 10f;
  public virtual void Update (){
 
 		var filter = Vector2.zero;
        filter.y = -Input.acceleration.y;
        
        // normalize the vector if this is higher as 1, if this smaller so the target will be the same so the vector are into from 0 to 1
        if (filter.sqrMagnitude > 1)
            filter.Normalize();
            
       
        transform.Rotate(filter*speedContral,Space.World);
  }

  
}
