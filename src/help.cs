/*
 * Scrolls this object left at 0.1 units per second and snaps x back to 0 once it passes -0.15. It
 * loads the help scene when a touch that has not ended lands on test.
 */
using UnityEngine;

[System.Serializable]
public class help : MonoBehaviour {

	private bool JoyHitTest;
	public GUITexture test;

	public help () {
	
	}
	
		public virtual void Update () {
		transform.Translate(-0.1f * Time.deltaTime, 0, 0);
		
		if (transform.position.x < -0.15f){
			Vector3 nem = transform.position;
			nem.x = 0;
			transform.position = nem;
		}
		
		foreach (Touch touch in Input.touches) {
				JoyHitTest = test.HitTest(touch.position);
				
				if(touch.phase != TouchPhase.Ended && JoyHitTest){
				Application.LoadLevel("help");
				}
			}
		
		}
}
