/*
 * Drives a question item forward along world z at a fixed height until z passes 1. Touching a
 * player adds 300 to the shared score, calls itemQuest on the player and spawns the sound object.
 * Touching a lion calls that lion's meox and flee methods. Either hit destroys the item.
 */
using System;
using UnityEngine;

[Serializable]
public class ItemQuestCollision1 : MonoBehaviour {

	public GameObject ItemSound;
	public float speedBullet = 0.5f;       

	public void OnTriggerEnter(Collider col){ //Item question kill monsters.
		if (col.gameObject.tag == "player") {
			// The player is looked up by tag instead of taken from col, so the first player-tagged
			// object found receives itemQuest.
			GameObject player = GameObject.FindWithTag("player");
			player.GetComponent<playerCollision>().itemQuest();
			GameController.score += 300;
			Instantiate(ItemSound , transform.position , transform.rotation);
			Destroy(gameObject);
		}
		if (col.gameObject.tag == "lion") {
			GameObject lion = col.gameObject;
			lion.GetComponent<enemylionItemCollision>().meox();
			lion.GetComponent<MovingItem>().flee();
			Destroy(gameObject);
		}
	}

	public void Update () {
        float speedY2 = 0.2076783f;
        Vector3 pos = transform.position;
        // Height is pinned before each move, so y never drifts from this value.
        pos.y = speedY2;
        transform.position = pos;
        transform.Translate(Vector3.forward * speedBullet * Time.deltaTime,Space.World);
		if (transform.position.z > 1f){
			GameObject.Destroy(gameObject);
		}
	}
}
