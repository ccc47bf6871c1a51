/*
 * Turns this object once, when it wakes, to face the object tagged player.
 */
using UnityEngine;



public class findpalyer : MonoBehaviour {



	public 		 void		Awake () {

	GameObject player = GameObject.FindWithTag("player");
				transform.LookAt(player.transform);
	}
	


}
