/*
 * Each frame rotates cameraPivot about x by the negated y of lookDirection, which is always zero
 * here.
 */
using UnityEngine;

[System.Serializable]
public class testscript : MonoBehaviour{
	public Transform cameraPivot;
 
    public virtual void Update (){
    var lookDirection = Vector2.zero;
	cameraPivot.Rotate(-lookDirection.y ,0,0);
 	}

}
