using System;
[Serializable]
public class Rotate : UnityEngine.MonoBehaviour {
	public float speed;
	public virtual void Start () {
	}
	
	public virtual void  Update () {
		// No deltaTime here, so speed is degrees per frame about Y.
		this.transform.Rotate(( (float)0), speed, ((float)0));
	}
	public virtual void Main () {
	}
}
