/*
 * Pickup that drifts along its local z axis; a player touch calls the player's Hp handler, adds
 * 300 points, spawns the sound object and destroys the pickup.
 */
using UnityEngine;

[System.Serializable]
public class ItemHPCollision : MonoBehaviour {

 
  public GameObject ItemSound;
  public float speedBullet = 0.2f;
   public virtual void OnTriggerEnter(Collider col)
  {
    if (col.gameObject.tag == "player") {
       GameObject.FindWithTag("player").GetComponent<playerCollision>().Hp();
       GameController.score+=300;
     
       Instantiate(ItemSound, transform.position, transform.rotation);
       Destroy (gameObject);
     }
  }

	// Update is called once per frame
	public virtual void Update () {
		transform.Translate (0 ,0 , speedBullet * Time.deltaTime);
		// Removed once it passes world z 1.
		if (transform.position.z > 1) {
			GameObject.Destroy (gameObject);
		};
	}
}
