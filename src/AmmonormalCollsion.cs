/*
 * Handles a pickup: when the player touches it, it upgrades the player's gun through
 * controlGun.ItemMachine, adds 300 score, plays a sound and removes itself.
 */
using UnityEngine;

[System.Serializable]
public class AmmonormalCollsion :MonoBehaviour {

	public GameObject ItemSound;

	public void  OnTriggerEnter ( Collider  col  ){
		// The tag check runs first, so other colliders pass through without effect.
		if(col.gameObject.tag=="player")
			{

				GameObject.FindWithTag("player").GetComponent<controlGun>().ItemMachine();
			GameController.score+= 300;
			Instantiate(ItemSound,this.transform.position,this.transform.rotation);
			Destroy(this.gameObject);
		}
	}

	public void  Update (){
		if(GameController.bird==1)
		{
			
		}
	}
}
