/*
 * An enemy that faces the player while z is below -5.41 and advances 2 units per second along its
 * forward axis. standbyAt decides when it switches from the idle to the attack animation, and it
 * sinks with its die animation while health is below zero. A trigger kill adds score, updates the
 * GameController counters including totalEnemies, may drop an item and destroys the object at
 * once, without touching the controlGun counters.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class enemyMonPbCollision : MonoBehaviour {
	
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
	}
	public virtual void Update () {
		if(transform.position.z < -5.41f){
			target = GameObject.FindWithTag ("player");
			transform.LookAt(target.transform);
		}
		transform.Translate (0,0,2*Time.deltaTime);
		// Both CrossFade calls run once the enemy is past standbyAt, and the later "at" call wins,
		// so idle shows only behind that point.
		if(health > 0)
			animation.CrossFade("idle");
		if(transform.position.z > standbyAt&&health > 0)
			animation.CrossFade("at");
		// The collider is switched off first, so no more triggers register while the body sinks at
		// 0.1 units per second.
		if(health < 0){
			collider.enabled = false;
			animation.CrossFade("die");
			transform.Translate (0,-0.1f*Time.smoothDeltaTime,0);
		}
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
		if(col.gameObject.tag == "BomeBullet"||col.gameObject.tag  == "radiusBome"){
			health -= 99;
			Instantiate(explosion,transform.position,transform.rotation);
			Instantiate(explosionSound,transform.position,transform.rotation);
		}
		if(col.gameObject.tag == "beam")	
			health -= 20;
		}
		if(health < 0)
		{
			Instantiate(explosion,transform.position,transform.rotation);
			Instantiate(explosionSound,transform.position,transform.rotation);
			// A player or BeamBoss kill zeroes points and leaves starQ at -2, so it earns no score
			// and no drop. Any other kill sets starQ to 3 and gives a 1-in-3 drop chance.
			if(col.gameObject.tag == "player"||col.gameObject.tag == "BeamBoss")	{
				GameController.score +=  points = 0;
				starQ = -5;
			}
			starQ +=3;
			if(Random.Range(0, 3) == 0 && starQ >= 1){
				dropQuest();
			}
			GameController.score +=  points;
			GameController.deadEnemy++;
			GameController.numLastBomb++;
			Vector3 position = transform.position;
			position.y = -1*Time.smoothDeltaTime;
			transform.position = position;
			GameController.totalEnemies--;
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
