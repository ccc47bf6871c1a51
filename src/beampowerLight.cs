/*
 * Each frame, enables the light on the object tagged "light" only while numLastBomb is at least
 * 20, the point where beampower shows its last texture.
 */
using UnityEngine;

[System.Serializable]
public class beampowerLight : MonoBehaviour {

	public GameObject lightbeam;
	
	public virtual void Start () {}
	
	public virtual void Update () {

	GameObject light11 = GameObject.FindWithTag("light");

	if (GameController.numLastBomb >= 20){
	      light11.light.enabled =true;
	      }
	      else{
	      light11.light.enabled =false;
	      }
	}
}
