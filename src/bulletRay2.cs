/*
 * Ray with no movement of its own. It spawns an explosion and a sound every frame while at or
 * below y 0.1, and is destroyed at or below y -0.1. It also explodes on contact with a rock, guard
 * or player trigger.
 */
using UnityEngine;

[System.Serializable]
public class bulletRay2 : MonoBehaviour{
	[SerializeField]
	public GameObject explosion;
	[SerializeField]
	public GameObject explosionSound;
	[SerializeField]
	public Transform target;
	public virtual void Awake (){
	}
	
	public virtual void Update (){
		if (transform.position.y <= 0.1f) {
			Instantiate(explosion,transform.position,transform.rotation);
			Instantiate(explosionSound,transform.position,transform.rotation);
		}
		// Between y 0.1 and -0.1, the effects repeat every frame until the lower limit is crossed.
		if (transform.position.y <= - 0.1f) {
			Destroy(gameObject);
		}
	}
	
	public virtual void OnTriggerEnter (Collider col){
		if (col.gameObject.tag == "rock" || col.gameObject.tag == "guard" || col.gameObject.tag == "player") { 
			Instantiate(explosion,transform.position,transform.rotation); 
			Instantiate(explosionSound,transform.position,transform.rotation); 
			Destroy(gameObject); 
		}
		// Destroy takes effect at the end of the frame, so this restime call still runs after the
		// destroy above.
		if (col.gameObject.tag == "player") { 
			GameObject.FindWithTag("player").GetComponent<controlGun>().restime(); 
		}
	}
	public virtual void Main (){
	}
}
