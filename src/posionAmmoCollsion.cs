/*
 * When a collider tagged "player" enters this trigger, calls poison on the playerCollision of the
 * first object tagged "player", spawns bome and bomeSound here, and destroys this projectile.
 */
using UnityEngine;

[System.Serializable]
public class posionAmmoCollsion : MonoBehaviour{
   public GameObject bome;
   public GameObject bomeSound;
  
  
       public virtual void  Awake (){
 
  }
  
  public virtual void OnTriggerEnter (Collider col)  {
  		if (col.gameObject.tag == "player"){
  		var Stun = GameObject.FindWithTag("player").GetComponent<playerCollision>();
  		Stun.poison ();
        Instantiate(bome, transform.position, transform.rotation);
		Instantiate(bomeSound, transform.position, transform.rotation);
        Destroy (gameObject);
  	}
}
}
