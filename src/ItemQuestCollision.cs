/*
 * Quest pickup that moves only at ground level; a player touch calls itemQuest, scores 300 and
 * spawns its sound, while a lion touch calls meox and flee on the lion and destroys the item
 * without scoring.
 */
using UnityEngine;

[System.Serializable]
public class ItemQuestCollision : MonoBehaviour {

 
  public GameObject ItemSound;
  public float speedBullet = 0.5f;
   public virtual void OnTriggerEnter(Collider col)
  {
    if (col.gameObject.tag == "player") {
       GameObject.FindWithTag("player").GetComponent<playerCollision>().itemQuest();
       GameController.score+=300;
     
       Instantiate(ItemSound, transform.position, transform.rotation);
       Destroy (gameObject);
     }
     if (col.gameObject.tag == "lion") {
       col.gameObject.GetComponent<enemylionItemCollision>().meox();
       col.gameObject.GetComponent<MovingItem>().flee();
     
       Destroy (gameObject);
     }
  }

	// Update is called once per frame
	public virtual void Update () {
		// Items above ground are not moved here; at or below zero, y is clamped to 0 before
		// stepping forward.
		if (transform.position.y <= 0) {
			transform.position = new Vector3 (transform.position.x, 0, transform.position.z);
			transform.Translate (Vector3.forward * speedBullet * Time.deltaTime);
			if (transform.position.z > 4) {
				GameObject.Destroy (gameObject);
			};

			};
	}
}
