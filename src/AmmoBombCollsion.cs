/*
 * When an object tagged "player" enters its trigger, this calls ItemBomb on the controlGunLeft of
 * the "bomeshoot" object, adds 300 to the score, spawns ItemSound here and removes itself.
 */
using UnityEngine;

[System.Serializable]
public class AmmoBombCollsion : MonoBehaviour {

public GameObject ItemSound;
	
	public AmmoBombCollsion () {
	
	}
	
	public virtual void Update () {
	
	if(GameController.bird == 1){
		}
	
	}

	public virtual void OnTriggerEnter (Collider col){
		if(col.gameObject.tag == "player"){				
			GameObject.FindWithTag("bomeshoot").GetComponent<controlGunLeft>().ItemBomb();
			GameController.score += 300;	
			Instantiate(ItemSound, transform.position , transform.rotation);
			Destroy(gameObject);
			}
		}
	}
