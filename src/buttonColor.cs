/*
 * Tints this GUITexture translucent yellow while a touch outside the Ended phase is over the test
 * GUITexture, and grey otherwise. The color is set once per touch, so the last touch in the array
 * decides. With no touches, the color stays as it is.
 */
using UnityEngine;

[System.Serializable]
public class buttonColor : MonoBehaviour{
	[System.NonSerialized]
	private bool JoyHitTest;
	[SerializeField]
	public GUITexture test;
	public virtual void Update (){
		Touch[] touches = Input.touches;
		int index = 0;
		while (index < touches.Length) {
			Touch touch = touches[index++];
			JoyHitTest = test.HitTest(touch.position);
			if (touch.phase != TouchPhase.Ended && JoyHitTest) {
				guiTexture.color = new Color(0.8f,0.8f,0,0.5f);
			}
			else {
				guiTexture.color = new Color(0.5f,0.5f,0.5f,1);
			}
		}
	}
	public buttonColor (){
	}
	public virtual void Main (){
	}
}
