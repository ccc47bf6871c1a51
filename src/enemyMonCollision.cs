/*
 * A walking enemy that turns toward the player while far back, moves along its own forward axis
 * each frame and switches to its attack animation near the front. Trigger hits by tag lower health
 * only while z is above -10. Once health is below zero the enemy awards score, updates shared
 * counters, may drop an item and is destroyed.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class enemyMonCollision : MonoBehaviour {
	
	public GameObject explosion;
	public GameObject hit;
	public GameObject hitbeam;
	public GameObject explosionSound;
	public int points;
	public GameObject pointsGui;
	public int health = 3;
	public GameObject[] Item;
	[System.NonSerialized]
	public static int damage;  
	private int starQ;
	private GameObject target;
	/// <summary>
	/// Plays the attack clip and after 0.2 s sets y to -0.41. Update pins y to -0.2 every frame, so
	/// that height lasts only until the next Update.
	/// </summary>
	public virtual IEnumerator  startAnim () {
		animation.Play("at");
		yield return new WaitForSeconds(0.2f);
		Vector3 position = transform.position;
		position.y = -0.41f;
		transform.position = position;
	}
	public virtual void Start()
	{
		StartCoroutine(startAnim() );
		starQ = 0;
	}
	public virtual void Update () {
		// Re-aims only while z is below -5.41. After that the last heading is kept, so Translate
		// keeps moving the enemy in that direction.
		if(transform.position.z < -5.41f){
			target = GameObject.FindWithTag ("player");
			transform.LookAt(target.transform);
		}
		// Moves along local forward at 1.3 units per second, using the smoothed frame time.
		transform.Translate (0,0,1.3f*Time.smoothDeltaTime);
		if(transform.position.z > -1.5f&&health > 0){
			animation.CrossFade("at");
		}
		else
			animation.CrossFade("idle");
		if(health < 0){
			collider.enabled = false;
			Destroy(this.gameObject);
		}
		Vector3 position = transform.position;
		position.y =  -0.2f;
		transform.position = position;
	}
	public virtual void OnTriggerEnter(Collider col){
		if(transform.position.z > -10){
		if(col.gameObject.tag == "MachineBullet")	
			health -= 1;
		if(col.gameObject.tag == "player"||col.gameObject.tag == "BeamBoss")	{
			health -= 99;
			Instantiate(explosion,transform.position,transform.rotation);
			Instantiate(explosionSound,transform.position,transform.rotation);
		}
		if(col.gameObject.tag == "BomeBullet"||col.gameObject.tag  == "radiusBome")	{
			health -= 99;
			Instantiate(explosion,transform.position,transform.rotation);
			Instantiate(explosionSound,transform.position,transform.rotation);
		}
		if(col.gameObject.tag == "beam")	
			health -= 20;
		}
		if(col.gameObject.tag == "player")	
			GameObject.FindWithTag ("player").GetComponent<controlGun>().restime();
		if(health < 0 && col.gameObject.tag != "player"){
			GameObject.FindWithTag ("player").GetComponent<controlGun>().timekillcount();
			controlGun.combo++;
		}
		if(health < 0)
			{  
			Instantiate(explosion,transform.position,transform.rotation);
			Instantiate(explosionSound,transform.position,transform.rotation);
				if(col.gameObject.tag == "player"||col.gameObject.tag == "BeamBoss")	{
					GameController.score +=  points = 0;
					starQ = -5;
				}
				starQ +=3;
				// The drop chance is 1 in 3, since Range returns 0, 1 or 2. dropQuest then picks
				// among five items, so Item needs five entries.
				if(Random.Range(0, 3) == 1 && starQ >= 1){
					dropQuest();
				}
				GameController.score +=  points;
				GameController.deadEnemy++;
				GameController.numLastBomb++;
				Destroy(this.gameObject);
			}
	}
	public virtual void dropQuest(){
		int randomNumber = Random.Range(0, 5);
		Instantiate(Item[randomNumber], transform.position, transform.rotation);
	}
	public virtual void OnCollisionExit (Collision collisionInfo) {
		
	}
}
