/*
 * Bomb that plays a launch sound, then moves along its local negative z at speedBullet units per
 * second. Once it is past z -0.4 and at or below y -0.08, it spawns a short-lived radiusBome
 * object. It removes itself on contact with the listed target tags, leaving an explosion, or with
 * the wave tags, leaving none.
 */
using UnityEngine;

[System.Serializable]
public class bulletPojectice : MonoBehaviour{
	[SerializeField]
	public GameObject explosion;
	[SerializeField]
	public GameObject explosionSound;
	[SerializeField]
	public float speedBullet;
	[SerializeField]
	public float radius;
	[SerializeField]
	public float power;
	[SerializeField]
	public GameObject radiusBome;
	public bulletPojectice (){
		speedBullet = 10f;
		radius = 5f;
		power = 10f;
	}
	
	public virtual void Start (){
		Instantiate(explosionSound,transform.position,transform.rotation);
	}
	
	public virtual void Update (){
		// Translate defaults to Space.Self here, so the path follows the object's current
		// rotation.
		transform.Translate(Vector3.forward * - speedBullet * Time.deltaTime);
		if (transform.position.z < - 0.4f) { 
			if (transform.position.y <= - 0.08f) { 
				GameObject bomb; 
				bomb = (GameObject)Instantiate(radiusBome,transform.position,transform.rotation); 
				// Each radiusBome copy is destroyed 0.1 seconds after it spawns.
				Destroy(bomb,0.1f); 
				// Before one second of game time has passed, the object is not destroyed here and
				// spawns a new radiusBome every frame it stays in this zone.
				if (Time.time > 1) { 
					Destroy(gameObject); 
				}
			}
		}
	}
	
	public virtual void OnTriggerEnter (Collider col){
		if (col.gameObject.tag == "enemy2" || col.gameObject.tag == "enemy1" || col.gameObject.tag == "woodcut" || col.gameObject.tag == "BossDug" || col.gameObject.tag == "BossIce" || col.gameObject.tag == "krakan" || col.gameObject.tag == "rock" || col.gameObject.tag == "icebreak" || col.gameObject.tag == "lion" || col.gameObject.tag == "bear") { 
			Instantiate(explosion,transform.position,transform.rotation); 
			Destroy(gameObject); 
		}
		if (col.gameObject.tag == "wavebig" || col.gameObject.tag == "wavein2") { 
			Destroy(gameObject); 
		}
	}
	
	public virtual void LastUpdate (){
		// Writes 0.6 into y and then -0.8 into z, working on a copy of the position each time
		// because transform.position returns a value.
		Vector3 positionForY = transform.position;
		positionForY.y = 0.6f;
		transform.position = positionForY;
		Vector3 positionForZ = transform.position;
		positionForZ.z = -0.8f;
		transform.position = positionForZ;
	}
	public virtual void Main (){
	}
}
