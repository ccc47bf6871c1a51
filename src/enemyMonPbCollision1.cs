/*
 * An enemy that faces the player while z is below -2, advances 1 unit per second and shows its
 * attack animation once past standbyAt. Trigger hits by tag lower health only while z is above
 * -10. A kill updates the controlGun counters, may drop an item and destroys the object, leaving
 * score and the GameController counters unchanged.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class enemyMonPbCollision1 : MonoBehaviour {
	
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
	public float standbyAt = -1.5f;
	private GameObject target;
	
	public virtual IEnumerator  startAnim () {
		animation.Play("at");
		yield return new WaitForSeconds(0.2f);
		Vector3 position = transform.position;
		position.y = 0;
		transform.position = position;
	}
	public virtual void Start()
	{
		StartCoroutine(startAnim() );
		starQ = 0;
	}
	public virtual void Update () {
		if(transform.position.z < -2){
			target = GameObject.FindWithTag ("player");
			transform.LookAt(target.transform);
		}
		transform.Translate (0,0,1*Time.deltaTime);
		if(health > 0)
			animation.CrossFade("idle");
		if(transform.position.z > standbyAt&&health > 0)
			animation.CrossFade("at");
		// Only the collider is switched off here, and removal happens in OnTriggerEnter.
		if(health < 0){
			collider.enabled = false;
		}
	}
	public virtual void OnTriggerEnter(Collider col){
		if(transform.position.z > -10){
		if(col.gameObject.tag == "MachineBullet")	
			health -= 2;
		if(col.gameObject.tag == "player"||col.gameObject.tag == "BeamBoss")	{
			health -= 99;
			Instantiate(explosion,transform.position,transform.rotation);
			Instantiate(explosionSound,transform.position,transform.rotation);
		}
		if(col.gameObject.tag == "BomeBullet"||col.gameObject.tag  == "radiusBome")	
			health -= 99;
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
			// starQ is 3 for any kill not made by the player or BeamBoss, so these kills drop
			// Item[0] or Item[1] one time in three.
			if(Random.Range(0, 3) == 0 && starQ >= 1){
				dropQuest();
			}
			Destroy(this.gameObject);
		}
	}
	public virtual void dropQuest(){
		int randomNumber = Random.Range(0, 2);
		Instantiate(Item[randomNumber], transform.position, transform.rotation);
	}
	public virtual void OnCollisionExit (Collision collisionInfo) {
		
	}
}
