/*
 * Each frame, loads the level scene as soon as any touch that has not ended is over the test
 * GUITexture.
 */
using UnityEngine;

[System.Serializable]
public class playgame : MonoBehaviour {

	private bool JoyHitTest;
	public GUITexture test;

	public playgame () {
	
	}
	
	public virtual void Update () {
					
		foreach (Touch touch in Input.touches) {
				JoyHitTest = test.HitTest(touch.position);
				
				if(touch.phase != TouchPhase.Ended && JoyHitTest){
				Application.LoadLevel("level");
				}
			}
		
		}
}
