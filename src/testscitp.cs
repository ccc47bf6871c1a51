/*
 * Moves the object from start to end over the first five seconds of play time; at Time.time 2.5 it
 * is halfway, and after 5 Lerp's clamp holds it at end.
 */
using UnityEngine;

[System.Serializable]
public class testscitp : MonoBehaviour{
	public Transform start;
	public Transform end;

    public virtual void Update (){

    	transform.position = Vector3.Lerp(start.position, end.position, (0.2f)*Time.time);
 	}

}
