/*
 * Spawns a wave once ControlSubmon.dontDamage becomes true: five mon[0] over about five seconds,
 * then one mon[1]. ab is cleared when the coroutine starts so Update does not start it again each
 * frame, and deploy2 marks the wave as finished.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class deployMonDiamon : UnityEngine.MonoBehaviour {
	
	public GameObject[] mon;
	
	private bool deploy2;
	
	private int ab = 1;
	
	 public void Update() {
	
	
		if(ControlSubmon.dontDamage && ab==1){
	StartCoroutine(deploy());
		}
	}
	
	public IEnumerator deploy() {

	if(!deploy2){
		ab = 0;
	
	// Spawning starts 1 s after the trigger. The waits add up to 6 s before mon[1] appears.
	yield return new WaitForSeconds (1);
	
	Instantiate (mon[0], transform.position, transform.rotation);
	
	Instantiate (mon[0], transform.position, transform.rotation);
	
	yield return new WaitForSeconds (2);
	
	Instantiate (mon[0], transform.position, transform.rotation);
	Instantiate (mon[0], transform.position, transform.rotation);
	
	yield return new WaitForSeconds (2);
	
	Instantiate (mon[0], transform.position, transform.rotation);
	
	yield return new WaitForSeconds (1);
	
	Instantiate (mon[1], transform.position, transform.rotation);
	deploy2 = true;
	yield return new WaitForSeconds (10);
		}
	}
}
