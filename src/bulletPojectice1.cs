/*
 * Projectile that plays a sound when it spawns, then moves along world negative z at speedBullet
 * units per second, whatever its rotation. Its own code sets no range limit. It is removed only
 * when it enters a trigger with one of the listed tags, leaving an explosion.
 */
using UnityEngine;

[System.Serializable]
public class bulletPojectice1 : MonoBehaviour{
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
	public bulletPojectice1 (){
		speedBullet = 10f;
		radius = 5f;
		power = 10f;
	}
	
	public virtual void Start (){
		Instantiate(explosionSound,transform.position,transform.rotation);
	}
	
	public virtual void Update (){
		// Space.World keeps the motion on the world z axis, even if the object is rotated.
		transform.Translate(0,0, -speedBullet * Time.deltaTime,Space.World);
	}
	
	public virtual void OnTriggerEnter (Collider col){
		// enemy2, lion and bear are not in this list, so contact with them does not stop the
		// projectile.
		if (col.gameObject.tag == "enemy1" || col.gameObject.tag == "woodcut" || col.gameObject.tag == "BossDug" || col.gameObject.tag == "BossIce" || col.gameObject.tag == "krakan" || col.gameObject.tag == "rock" || col.gameObject.tag == "icebreak") { 
			Instantiate(explosion,transform.position,transform.rotation); 
			Destroy(gameObject); 
		}
	}
	
	public virtual void LastUpdate (){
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
