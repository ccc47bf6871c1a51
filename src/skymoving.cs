/*
 * Scrolls the object along world -x at speedBullet units per second and moves it back to x = 35
 * once it passes -32, repeating the pass.
 */
using UnityEngine;

[System.Serializable]
public class skymoving : MonoBehaviour{
	public float speedBullet = 2f;
 	    public virtual void Update (){
 		transform.Translate( -speedBullet*Time.deltaTime,0,0,Space.World );
 		if(transform.position.x < -32){
 		var pos = transform.position;
    	pos.x = 35;
     	transform.position = pos;
 		}
 	}

}
