/*
 * Coin that keeps a fixed low height, spins about world y by speedRotate degrees each frame and
 * drifts along world +z at Speed units per second. At z 1 or higher, it decrements
 * ItemCoinCollision.coinlive and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class coinMoving1 : MonoBehaviour{
	[SerializeField]
	public float Speed;
	[SerializeField]
	public int speedRotate;
	public coinMoving1 (){
		Speed = 0.75f;
	}
	
	public virtual void Awake (){
		Speed = 0.75f;
	}
	
	public virtual void Update (){
		Vector3 position = transform.position;
		position.y = -1.319149f;
		transform.position = position;
		// The spin is not scaled by Time.deltaTime, so the spin rate changes with the frame rate.
		transform.Rotate(0,speedRotate,0,Space.World);
		transform.Translate(0,0, Speed * Time.deltaTime,Space.World);
		if (transform.position.z >= 1f) {
			ItemCoinCollision.coinlive--;
			Destroy(gameObject);
		}
	}
	public virtual void Main (){
	}
}
