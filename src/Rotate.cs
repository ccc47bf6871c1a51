/*
 * Spins the object speed degrees about its y axis every frame.
 */
using System;
[Serializable]
public class Rotate : UnityEngine.MonoBehaviour {
	public float speed;
	public virtual void Start () {
	}
	
	public virtual void  Update () {
		this.transform.Rotate(0, speed, 0);
	}
	public virtual void Main () {
	}
}
