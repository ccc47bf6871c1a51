/*
 * Projectile that plays a sound when it spawns, then spins about its z axis and travels along
 * local negative z at speedBulleta units per second. It is destroyed with an impact effect and
 * sound when it enters a trigger with one of the listed tags, or once world z falls below minus
 * dead.
 */
using UnityEngine;

[System.Serializable]
public class bulletMoving : MonoBehaviour{
	[SerializeField]
	public float dead;
	[System.NonSerialized]
	public static float speedBullet = 10f;
	[SerializeField]
	public GameObject explosion;
	[SerializeField]
	public GameObject explosionSound1;
	[SerializeField]
	public GameObject explosionSound;
	[SerializeField]
	public float speedBulleta;
	/// <summary>
	/// Shared by all bullets. The values 4 and 7, and anything above 10, extend the range limit
	/// from 8 to 12.
	/// </summary>
	[System.NonSerialized]
	public static int rang;
	public bulletMoving (){
		dead = 8;
		speedBulleta = 50f;
	}
	
	public virtual void Start (){
		Instantiate(explosionSound,transform.position,transform.rotation);
	}
	
	public virtual void Update (){
		if (rang == 7 || rang == 4) { 
			dead = 12; 
		}
		if (rang > 10) { 
			dead = 12; 
		}
		// The roll is about the same local z axis used for travel, so it does not change the
		// flight direction.
		transform.Rotate(0,0,500 * Time.deltaTime);
		transform.Translate(0,0, -speedBulleta * Time.deltaTime);
		// With dead at 8, the bullet is removed once z is below -8.
		if (transform.position.z < - 1 * dead) {
			Destroy(gameObject);
		}
	}
	
	public virtual void OnTriggerEnter (Collider col){
		if (col.gameObject.tag == "enemy2" || col.gameObject.tag == "enemy1" || col.gameObject.tag == "woodcut" || col.gameObject.tag == "BossDug" || col.gameObject.tag == "rock" || col.gameObject.tag == "BeamBoss" || col.gameObject.tag == "lion" || col.gameObject.tag == "graund" || col.gameObject.tag == "krakan" || col.gameObject.tag == "BossIce" || col.gameObject.tag == "bear" || col.gameObject.tag == "icebreak") { 
			Instantiate(explosion,transform.position,transform.rotation); 
			Instantiate(explosionSound1,transform.position,transform.rotation); 
			Destroy(gameObject); 
		}
	}
	public virtual void Main (){
	}
}
