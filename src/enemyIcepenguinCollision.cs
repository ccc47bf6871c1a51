/*
 * A penguin enemy that loses health on trigger hits by tag. Once health is below zero it adds
 * score, updates the shared GameController and controlGun counters, may drop an item and destroys
 * itself at once. Physical contact with the player removes it after two seconds. lookplayer is
 * empty, so Update does nothing.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class enemyIcepenguinCollision : MonoBehaviour {
	
	public GameObject explosion;
	public GameObject explosionSound;
	public int points;
	public GameObject pointsGui;
	public int health = 3;
	public GameObject[] Item;
	[System.NonSerialized]
	public static int damage;  
	private int starQ;
	public float standbyAt;
	public void Awake(){
		starQ = 0;
	}
		
	public virtual void lookplayer(){
	}
	public virtual void Update(){
		lookplayer();
	}
	public virtual void OnTriggerEnter(Collider col){

		if(col.gameObject.tag == "MachineBullet")	
			health -= 1;
		// Player or BeamBoss contact takes 99, which kills from the default health of 3 in one
		// touch.
		if(col.gameObject.tag == "player"||col.gameObject.tag == "BeamBoss")	{
			health -= 99;
			Instantiate(explosion,transform.position,transform.rotation);
			Instantiate(explosionSound,transform.position,transform.rotation);
		}
		if(col.gameObject.tag == "BomeBullet"||col.gameObject.tag  == "radiusBome")	{
			health -= 20;
			Instantiate(explosion,transform.position,transform.rotation);
			Instantiate(explosionSound,transform.position,transform.rotation);
		}
		if(col.gameObject.tag == "beam")	
			health -= 20;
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
			// A kill by the player or BeamBoss sets points to 0 and leaves starQ at -2, so it
			// gives no score and no drop. A BeamBoss kill still counts toward timekillcount and
			// combo.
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
			GameController.totalEnemies--;
			Destroy(this.gameObject);
		}
	}
	public virtual void dropQuest(){
		// Picks Item[0] or Item[1], so Item needs at least two entries.
		int randomNumber = Random.Range(0, 2);
		Instantiate(Item[randomNumber], transform.position, transform.rotation);
	}
	/// <summary>
	/// Unity runs this as a coroutine. The player branch waits two seconds before lowering the
	/// enemy count and destroying the object, and the backward nudge is a single small step, not
	/// movement over time.
	/// </summary>
	public virtual IEnumerator OnCollisionEnter(Collision col){
		if(col.gameObject.tag == "player"){
			transform.Translate(Vector3.back * 0.1f * Time.deltaTime);
			yield return new WaitForSeconds(2);
			GameController.totalEnemies--;
			Destroy(this.gameObject);
		}
		if(col.gameObject.tag == "enemy1"){
			transform.Translate(Vector3.back * 0.1f * Time.deltaTime);
		}
	}
}
