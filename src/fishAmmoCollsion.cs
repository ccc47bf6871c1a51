/*
 * Makes a projectile that, on touching an object tagged rock or player, spawns an explosion and
 * its sound at its own position and then destroys itself.
 */
using UnityEngine;



public class fishAmmoCollsion : MonoBehaviour {

 public GameObject bome;
 public GameObject bomeSound;

	// Update is called once per frame
	public  void Update () {
	}


   public void OnTriggerEnter(Collider col) {

			  if(col.gameObject.tag == "rock" || col.gameObject.tag == "player")  {
       Instantiate( bome, transform.position, transform.rotation );
     Instantiate(bomeSound, transform.position, transform.rotation ); 

     Destroy(gameObject );
   }
   }
}
