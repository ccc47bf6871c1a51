/*
 * When a player-tagged collider enters this trigger, the coin notifies the player's
 * playerCollision, adds 300 to GameController.score, spawns ItemSound and destroys itself. Awake
 * increments coinlive once per instance.
 */
using UnityEngine;

public class ItemCoinCollision : MonoBehaviour {
public GameObject ItemSound;
public static int coinlive = 0;
	
	void OnTriggerEnter (Collider col)
 {
 	if(col.gameObject.tag == "player"){
	 GameObject.FindWithTag ("player").GetComponent<playerCollision>().itemcoin();
	 GameController.score += 300 ; 
	 Instantiate (ItemSound, transform.position, transform.rotation);
	 Destroy(gameObject);
	 }
 }
void Awake() {
 	 coinlive = coinlive +1;
    }
}
