/*
 * Fires a random fan of iice projectiles when spareout is called. Update rolls randomaa each
 * frame, and spareout uses whichever value the last roll left: 0 fires three shots, 1 fires five
 * and 2 fires eight. Each shot spawns at this object's pose, turns 25 degrees about its local x
 * axis plus a yaw offset, and is pushed along its new forward axis.
 */
using UnityEngine;

[System.Serializable]
public class spare : MonoBehaviour{
	 	 public GameObject iice;
	 	 public int randomaa;
	     public virtual void  Update (){
	     // Random.Range with int bounds excludes the maximum, so 0, 1 and 2 come up with equal
	     // chance.
	     randomaa =Random.Range (0,3);
	     
	     }
	     
	     public virtual void  spareout (){
	     	// Pattern 1: yaw offsets 0, 10, -5, -10 and -5 degrees.
	     	if(randomaa==1) 
	     {
	     	var shot = (GameObject)Instantiate(iice, transform.position, transform.rotation );
	     	// Rotate works in the shot's local space, so pitch and yaw are relative to this
	     	// spawner's rotation.
	     	shot.transform.Rotate(25,0,0);
			// Each iice instance needs a Rigidbody; the force of 10000 is applied once, at spawn.
			shot.rigidbody.AddForce(shot.transform.forward*10000);
	     	shot = (GameObject)Instantiate(iice, transform.position, transform.rotation );
	     	shot.transform.Rotate(25,10,0);
			shot.rigidbody.AddForce(shot.transform.forward*10000);
	     	shot = (GameObject)Instantiate(iice, transform.position, transform.rotation );
	     	shot.transform.Rotate(25,-5,0);
			shot.rigidbody.AddForce(shot.transform.forward*10000);
	     	shot = (GameObject)Instantiate(iice, transform.position, transform.rotation );
	     	shot.transform.Rotate(25,-10,0);
			shot.rigidbody.AddForce(shot.transform.forward*10000);
	     	shot = (GameObject)Instantiate(iice, transform.position, transform.rotation );
	     	shot.transform.Rotate(25,-5,0);
			shot.rigidbody.AddForce(shot.transform.forward*10000);
	     }
	     
	     // Pattern 0: three shots, straight ahead and 15 degrees of yaw to either side.
	     if(randomaa==0) 
	     {
	     	var shot = (GameObject)Instantiate(iice, transform.position, transform.rotation );
	     	shot.transform.Rotate(25,0,0);
			shot.rigidbody.AddForce(shot.transform.forward*10000);
	     	shot = (GameObject)Instantiate(iice, transform.position, transform.rotation );
	     	shot.transform.Rotate(25,15,0);
			shot.rigidbody.AddForce(shot.transform.forward*10000);
	     	shot = (GameObject)Instantiate(iice, transform.position, transform.rotation );
	     	shot.transform.Rotate(25,-15,0);
			shot.rigidbody.AddForce(shot.transform.forward*10000);
	     	 }
	     	 
	     // Pattern 2 fires eight shots in shot fan from -30 to 30 degrees of yaw.
	     if(randomaa==2) 
	     {
	     	var shot = (GameObject)Instantiate(iice, transform.position, transform.rotation );
	     	shot.transform.Rotate(25,-5,0);
	     	shot.rigidbody.AddForce(shot.transform.forward*10000);
	     	shot = (GameObject)Instantiate(iice, transform.position, transform.rotation );
	     	shot.transform.Rotate(25,5,0);
	     	shot.rigidbody.AddForce(shot.transform.forward*10000);
	     	shot = (GameObject)Instantiate(iice, transform.position, transform.rotation );
	     	shot.transform.Rotate(25,15,0);
	     	shot.rigidbody.AddForce(shot.transform.forward*10000);
	     	shot = (GameObject)Instantiate(iice, transform.position, transform.rotation );
	     	shot.transform.Rotate(25,-15,0);
	     	shot.rigidbody.AddForce(shot.transform.forward*10000);
	     	shot = (GameObject)Instantiate(iice, transform.position, transform.rotation );
	     	shot.transform.Rotate(25,-25,0);
	     	shot.rigidbody.AddForce(shot.transform.forward*10000);
	     	shot = (GameObject)Instantiate(iice, transform.position, transform.rotation );
	     	shot.transform.Rotate(25,25,0);
	     	shot.rigidbody.AddForce(shot.transform.forward*10000);
	     	shot = (GameObject)Instantiate(iice, transform.position, transform.rotation );
	     	shot.transform.Rotate(25,-30,0);
	     	shot.rigidbody.AddForce(shot.transform.forward*10000);
	     	shot = (GameObject)Instantiate(iice, transform.position, transform.rotation );
	     	shot.transform.Rotate(25,30,0);
	     	shot.rigidbody.AddForce(shot.transform.forward*10000);
	     	
	     	 }
	     }
    

}
