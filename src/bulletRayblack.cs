/*
 * Enemy shot that is destroyed once world z rises above 0, on contact with a rock, or when
 * MachineBullet hits push its health below zero. A player hit spawns effects and a sound,
 * including the first explosion entry at a random point near the view.
 */
using UnityEngine;

[System.Serializable]
public class bulletRayblack : MonoBehaviour{
	[SerializeField]
	public GameObject[] explosion;
	[SerializeField]
	public GameObject explosion1;
	[SerializeField]
	public int health;
	[SerializeField]
	public GameObject explosionSound;
	[SerializeField]
	public Transform target;
	public bulletRayblack (){
		// Health has to fall below zero, so three MachineBullet hits are needed: 2, 1, 0, -1.
		health = 2;
	}
	
	public virtual void Awake (){
	}
	
	public virtual void Update (){
		if (transform.position.z > 0) {
			Destroy(gameObject);
		}
	}
	
	public virtual void OnTriggerEnter (Collider col){
		int num = Random.Range(0,5);
		if (col.gameObject.tag == "player") { 
			Instantiate(explosion1,transform.position,transform.rotation); 
			// Random.Range with float bounds includes both ends, so x and y each fall between -0.2
			// and 0.2, at z -10.
			Instantiate(explosion[0],new Vector3(Random.Range(-0.2f,0.2f),Random.Range(-0.2f,0.2f), - 10),transform.rotation); 
			Instantiate(explosionSound,transform.position,transform.rotation); 
			Destroy(gameObject); 
		}
		if (col.gameObject.tag == "rock") { 
			Destroy(gameObject); 
		}
		if (col.gameObject.tag == "MachineBullet") {
			health--;
		}
		if (health < 0) { 
			Destroy(gameObject); 
		}
	}
	public virtual void Main (){
	}
}
