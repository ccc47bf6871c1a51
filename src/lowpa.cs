/*
 * In Awake, disables this object's particle emitter at quality level 0 and enables it at any other
 * level.
 */
using UnityEngine;

[System.Serializable]
public class lowpa : MonoBehaviour {

	public lowpa () {
	
	}
		
	public virtual void Awake () {
	
	int quality = QualitySettings.GetQualityLevel();
	
	if (quality == 0){
	particleEmitter.enabled = false;
	}
	else {
	particleEmitter.enabled = true;
	}
	
	}
}
