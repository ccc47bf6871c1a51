/*
 * Bullet that plays a launch sound, then spins and travels along its negative forward axis. It
 * explodes with a sound on any listed obstacle or enemy tag. On wavebig or wavein2 it vanishes
 * silently.
 */
using System;
using UnityEngine;

[Serializable]
public class wavebulletMoving : MonoBehaviour {
	
	public  GameObject explosion;
	public  GameObject explosionSound1;
	public  GameObject explosionSound;
	public  float speedBulleta = 50;
	[NonSerialized]
	public static  int rang;
	[NonSerialized]
	public static  float speedBullet = 10;
	public virtual void Start () {
		Instantiate(explosionSound, this.transform.position, this.transform.rotation);		
	}
	
	public virtual void  Update () {
		// The spin is about the local z axis, which is also the travel axis. At 500 degrees per
		// second it rolls the bullet without bending its straight path.
		transform.Rotate(0, 0, 500 * Time.deltaTime);
		transform.Translate(Vector3.forward * -speedBulleta * Time.deltaTime);
	}
	
	public virtual void  OnTriggerEnter ( Collider col) {
		if (col.gameObject.tag=="enemy1" || col.gameObject.tag=="woodcut" || col.gameObject.tag=="BossDug" || col.gameObject.tag=="rock" || col.gameObject.tag=="BeamBoss" || col.gameObject.tag=="lion" || col.gameObject.tag=="graund" || col.gameObject.tag=="krakan" || col.gameObject.tag=="BossIce" || col.gameObject.tag=="bear" || col.gameObject.tag=="icebreak") {
				Instantiate(explosion, this.transform.position, this.transform.rotation);
			    Instantiate(explosionSound1, this.transform.position, this.transform.rotation);
				Destroy(gameObject);
			           }
		
		if (col.gameObject.tag=="wavebig" || col.gameObject.tag=="wavein2") 
		Destroy(gameObject);
	}
	public virtual void Main () {
	}
}
