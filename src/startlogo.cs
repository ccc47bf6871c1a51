/*
 * Counts timenext down once per frame, not once per second, and loads the title scene when it
 * reaches zero or below.
 */
using UnityEngine;

[System.Serializable]
public class startlogo : MonoBehaviour {

	public int timenext;

	public startlogo () {
	
	}
		
	public virtual void Update () {
		timenext -=1;
		if (timenext <= 0){
		next();
		}
	}
	
	public virtual void next () {
	
	Application.LoadLevel("title");
	
	}
	public virtual void Awake () {
	
	}
	
}
