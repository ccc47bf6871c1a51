/*
 * On touching a warp-tagged collider, the object waits three seconds and jumps to a fixed
 * position. On touching a drop-tagged collider, it spawns fost where it is and icemon at Lionstar,
 * switches its collider off for 0.3 s, and then destroys itself. Each frame it is at or below y =
 * 0, Update pins it to y = 0, makes it a kinematic trigger and moves it forward one unit per
 * second.
 */
using UnityEngine;
using System.Collections;

public class ItemFoschilCollision : MonoBehaviour {
	public Transform Lionstar;
 	public GameObject icemon;
	public GameObject fost;
	public int tatolicemon;
	private int monice ;
	
/// <summary>
/// Unity runs an IEnumerator trigger handler as a coroutine, so the waits delay only this handler,
/// not the frame.
/// </summary>
IEnumerator OnTriggerEnter (Collider col)
	{
	if(col.gameObject.tag == "lion"){
	
		}
	 	if(col.gameObject.tag == "warp"){
		yield return new WaitForSeconds(3);
		 //ResetGame
		 Vector3 resetPosition = transform.position;
		 resetPosition.z = -6.565636f ;
		 resetPosition.y = 4.679144f ;
		 resetPosition.x = 1.112156f ;
		 transform.position = resetPosition;
		 
		 }
	
	 if(col.gameObject.tag == "drop") {
		collider.enabled=false;
		Instantiate(fost,transform.position , transform.rotation);
	  	Instantiate(icemon, Lionstar.position, transform.rotation);
		yield return new WaitForSeconds(0.3f);
		collider.enabled=true;
		Destroy(gameObject);
	 }
	
 }
void Update(){
  if (transform.position.y <= 0) {
  Vector3 groundPosition = transform.position;
  groundPosition.y = 0;
  transform.position = groundPosition;
   collider.isTrigger=true;
   rigidbody.isKinematic=true;
  transform.Translate (Vector3.forward*Time.deltaTime);
}	
}
}
