/*
 * In Awake, turns this object's light off at quality level 0 and on at any other level.
 */
using UnityEngine;

[System.Serializable]
public class low : MonoBehaviour {

	public low () {
	
	}
	
	public virtual void Awake () {
	
	int quality = QualitySettings.GetQualityLevel();
	
	if (quality == 0){
	light.enabled = false;
	}
	else {
	light.enabled = true;
	}
	
	}

}
