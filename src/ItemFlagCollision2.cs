/*
 * Same pickup flow as the other flag items, but it calls flagerOn2 on the end1-tagged
 * SentMessageDistantBoat. It also adds 300 score, calls HpFull on the player, spawns ItemSound and
 * destroys itself. Awake increments its own static coinlive.
 */
using UnityEngine;

public class ItemFlagCollision2 : MonoBehaviour {
public GameObject ItemSound;
public static int coinlive = 0;
	
	void OnTriggerEnter (Collider col)
 {
 	if(col.gameObject.tag == "player"){
	 GameController.score += 300 ; 
	 GameObject.FindWithTag ("end1").GetComponent<SentMessageDistantBoat>().flagerOn2();
	 GameObject.FindWithTag ("player").GetComponent<playerCollision>().HpFull();
	 Instantiate (ItemSound, transform.position, transform.rotation);
	 Destroy(gameObject);
	 }
 }
	void Awake() {
 	 coinlive = coinlive +1;
    }
}
