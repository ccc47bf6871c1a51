/*
 * Fires the Pu prefab from mount on a timer, with an attack animation. Tagged trigger hits count
 * health down until the object destroys itself.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CreateMon : MonoBehaviour {
	
	//Variables
	public GameObject Pu;
	public Transform mount;
	public float fireRate = 3;
	//ครั้งละพ3วิ
       public float nextFire = 3;
	//create ทุกพ3วิ	
       public int health = 20;
      
	
       public IEnumerator creation () {
	

             
			//Instantiate	และ สร้างกระสุน
		if(Time.time > nextFire) {
			nextFire = Time.time + fireRate;
             animation.CrossFade("at");
             yield return new WaitForSeconds(0.3f);
			Instantiate(Pu, mount.position, transform.rotation);
		// After the 0.3 s wait this holds while fireRate exceeds 0.3, so nextFire moves again:
		// firing at 3.01 sets it to 6.01, then about 6.31.
		if(Time.time < nextFire) {
			nextFire = Time.time + fireRate;
			animation.CrossFadeQueued("idle");
			} 
			}
		
}
        void Update() {
             // A coroutine starts every frame, but only one that finds Time.time past nextFire
             // does anything.
             StartCoroutine(creation());

        }

  	 public void OnTriggerEnter (Collider col) {
	// Damage counts only while z > -6, but the health check below runs on every trigger.
	if(transform.position.z > -6)
		{
        if(col.gameObject.tag == "MachineBullet")
		 {health--;}
			
		if(col.gameObject.tag == "player")
		{ health= health-99;}
		

	
	  	
		if(col.gameObject.tag == "BomeBullet")
		 {health= health-10;}	
        if(col.gameObject.tag == "radiusBome")
		 {health= health-10;}		
		if(col.gameObject.tag == "BeamBoss")
		 {health= health-99;}		
		if(col.gameObject.tag == "beam")
		 {health= health-20;}		
		}
	// Starting from 20, one "player" hit (-99) ends it, while a "beam" (-20) leaves 0 and needs a
	// second hit.
	if(health < 0)
		{ Destroy (gameObject);}
			

		}	
	
}
