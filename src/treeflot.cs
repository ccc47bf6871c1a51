using UnityEngine;

[System.Serializable]
public class treeflot : MonoBehaviour{
	 public float speedBullet = 2f;
	  public GameObject tager;

    public virtual void Update (){
  	var pos = transform.position;
  	// Only the last write counts, so y ends up at 4 every frame.
  	pos.y = 1;
  	transform.position = pos;
  	var t =  2;
  	pos = transform.position;
  	pos.y = t;
  	transform.position = pos;
  	var a =  3;
  	pos = transform.position;
  	pos.y = a;
  	transform.position = pos;
  	var o =  4;
  	pos = transform.position;
  	pos.y = o;
  	transform.position = pos;
 }

}
