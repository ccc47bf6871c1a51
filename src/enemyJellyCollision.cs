/*
 * A jelly enemy that idles and takes damage from triggers only while its z is above -10. On death
 * it plays its dead animation and is destroyed a second later. The static liveColeo counts living
 * jellies across instances: Awake raises it and the kill in OnTriggerEnter lowers it.
 */
using UnityEngine;

[System.Serializable]
public class enemyJellyCollision : MonoBehaviour {
	
	public GameObject explosion;
	public GameObject explosionSound;
	public int points;
	public GameObject pointsGui;
	public int health = 3;
	public GameObject[] Item;
	private int starQ=0;
	[System.NonSerialized]
	public static int liveColeo;  

	public void Awake(){
		liveColeo++;
		starQ = 0;
	}
	public virtual void Update(){
		if(health > 0){
			animation.CrossFade ("idle");
		}
		// At exactly 0 health neither branch runs, because death needs a value below zero.
		if(health < 0){
			collider.enabled = false;
			animation.Play("dead");
			Destroy(this.gameObject,1);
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
		// This assigns rather than subtracts, so a single bomb kills whatever health remains.
		if(col.gameObject.tag == "BomeBullet")	
			health = -20;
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
		{	enemyJellyCollision.liveColeo--;
			animation.Play("dead");
			collider.enabled = false;
			Instantiate(explosion,transform.position,transform.rotation);
			Instantiate(explosionSound,transform.position,transform.rotation);
			if(col.gameObject.tag == "player"||col.gameObject.tag == "BeamBoss"){
				GameController.score +=  points = 0;
				starQ = -5;
			}
			starQ +=3;
			// A 1-in-2 chance, since Range(0, 2) returns 0 or 1.
			if(Random.Range(0, 2) == 1 && starQ >= 1){
				dropQuest();
			}
			GameController.score +=  points;
			GameController.deadEnemy++;
			GameController.numLastBomb++;
			Destroy(this.gameObject,1);
		}
	}
	public virtual void dropQuest(){
		// Indexes 0 to 5, so Item needs six entries.
		int randomNumber = Random.Range(0, 6);
		
		Instantiate(Item[randomNumber], transform.position, transform.rotation);
		
		
	}
}
