/*
 * Projectile with no movement of its own. It is destroyed when it drops to y -0.1 or lower. It
 * explodes with an effect and a sound when it reaches z -0.1 or higher, or when it enters a rock
 * or player trigger.
 */
using UnityEngine;

[System.Serializable]
public class bulletPenguine : MonoBehaviour{
	[SerializeField]
	public GameObject explosion;
	[SerializeField]
	public GameObject explosionSound;
	[SerializeField]
	public Transform target;
	public virtual void Awake (){
	}
	
	public virtual void Update (){
		if (transform.position.y <= - 0.1f) {
			Destroy(gameObject);
		}
		if (transform.position.z >= - 0.1f) { 
			Instantiate(explosion,transform.position,transform.rotation);
			Instantiate(explosionSound,transform.position,transform.rotation);
			// Only this z branch decrements totalEnemies. Trigger hits and falling below the y
			// limit leave the counter unchanged.
			GameController.totalEnemies -= 1;
			Destroy(gameObject);
		}
	}
	
	public virtual void OnTriggerEnter (Collider col){
		if (col.gameObject.tag == "rock" || col.gameObject.tag == "player") { 
			Instantiate(explosion,transform.position,transform.rotation); 
			Instantiate(explosionSound,transform.position,transform.rotation); 
			Destroy(gameObject); 
		}
	}
	public virtual void Main (){
	}
}
