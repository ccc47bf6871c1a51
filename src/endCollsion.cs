/*
 * Moves the level-end object forward along z and destroys it past z 10. When the player touches
 * it, it starts the end fade coroutine on the GameController of the "end" object, spawns the end
 * sound and destroys itself. While intd is 1, Update destroys up to 30 objects tagged "enemy1" and
 * up to 30 tagged "bear" each frame.
 */
using UnityEngine;

[System.Serializable]
public class endCollsion : MonoBehaviour {
	
	public GameObject endSound;
	private GameObject[] clone;
	private GameObject[] clone2;
	public int intd;
	
	public float speedBullet = 2.0f;
	
	public void Awake(){
	
	intd = 0;
	}
	public void Update () {
		
		transform.Translate( 0, 0, speedBullet * Time.deltaTime);
		
		
		if(transform.position.z > 10.0f){
			Destroy(gameObject);

			}
		
		clone = GameObject.FindGameObjectsWithTag("enemy1");
		clone2 = GameObject.FindGameObjectsWithTag("bear");
		
		
		if(intd == 1){
		int i = 0;
		
		// The limit of 30 applies to each tag separately, per frame.
		for(i=0;i<30;i++){
		
		
		if(i < clone.Length) Destroy (clone[i]);
		if(i < clone2.Length) Destroy (clone2[i]);
		}
		}
		
	}
	
	public void OnTriggerEnter (Collider col) {

	
	if(col.gameObject.tag == "player"){
	
	intd++;
	
	GameObject.FindWithTag ("end").GetComponent<GameController>().StartCoroutine(GameObject.FindWithTag ("end").GetComponent<GameController>().endFade());
	
	Instantiate (endSound, transform.position, transform.rotation);
	Destroy(gameObject);
	
	}
	  
    }
}
