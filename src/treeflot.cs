/*
 * Each frame writes y as 1, 2, 3 and then 4; only the last write remains, so the object sits at
 * height 4 with x and z unchanged.
 */
using UnityEngine;

[System.Serializable]
public class treeflot : MonoBehaviour{
	 public float speedBullet = 2f;
	  public GameObject tager;

    public virtual void Update (){
  	var pos = transform.position;
  	pos.y = 1;
  	transform.position = pos;
  	pos = transform.position;
  	pos.y = 2;
  	transform.position = pos;
  	pos = transform.position;
  	pos.y = 3;
  	transform.position = pos;
  	pos = transform.position;
  	pos.y = 4;
  	transform.position = pos;
 }

}
