/*
 * Coin that keeps a fixed height, spins about world y by speedRotate degrees each frame and drifts
 * along world +z at Speed units per second. At z 1 or higher, it decrements the static
 * ItemCoinCollision.coinlive and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class coinMoving : MonoBehaviour{
	[SerializeField]
	public float Speed;
	[SerializeField]
	public int speedRotate;
	public coinMoving (){
		Speed = 0.75f;
	}
	
	public virtual void Awake (){
		// Runs after deserialization, so any inspector value for Speed is replaced with 0.75.
		Speed = 0.75f;
	}
	
	public virtual void Update (){
		Vector3 position = transform.position;
		position.y = 0.1290437f;
		transform.position = position;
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
