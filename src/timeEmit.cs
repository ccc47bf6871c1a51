/*
 * Main switches particle emission on, waits half a second as a coroutine, then switches it off,
 * giving one short burst.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class timeEmit : MonoBehaviour{

	
public  virtual IEnumerator Main (){
  particleEmitter.emit = true;
   yield return new WaitForSeconds (0.5f);
   particleEmitter.emit = false;
 }
}
