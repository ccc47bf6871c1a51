/*
 * Moves the object along its local negative z at speedBullet units per second. It is destroyed
 * once world z drops below -12, or when it enters a trigger tagged krakan.
 */
using UnityEngine;

[System.Serializable]
public class beamMoving : MonoBehaviour{
	[SerializeField]
	public float speedBullet;
	public beamMoving (){
		speedBullet = 2f;
	}
	
	public virtual void Update (){
		transform.Translate(0,0, -speedBullet * Time.deltaTime);
		if (transform.position.z < - 12f) {
			Destroy(gameObject);
		}
	}
	
	public virtual void OnTriggerEnter (Collider col){
		if (col.gameObject.tag == "krakan") { 
			Destroy(gameObject); 
		}
	}
	public virtual void Main (){
	}
}
