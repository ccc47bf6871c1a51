/*
 * Destroys any object that enters this object's trigger, whatever its tag.
 */
using UnityEngine;
using System;
[Serializable]
public class destroy : MonoBehaviour {
	public virtual void Start () {
	}
	
	public virtual void  Update () {
	}
	
	public virtual void  OnTriggerEnter ( Collider col  ) {
		Destroy(col.gameObject);
	}
	public virtual void Main () {
	}
}
