/*
 * While controlGunLeft.bomber is above zero, shows a countdown on the bomb renderer by mapping the
 * whole seconds of controlGunLeft.timeDl to bombCharge: 6 maps to index 0, down to 1 mapping to
 * index 5, and zero or less maps to index 6.
 */
using UnityEngine;

[System.Serializable]
public class bomepower : MonoBehaviour {

	public Texture2D[] bombCharge; //ใช้
	
	public Renderer bomb; // ใช้
	
	private int timeLeft;
	
	public static float endTime;
	
	private int lvtime;
	
	private float lastShot;
	
	public virtual void Awake () {
	
	lvtime = 5;
	endTime = 0;
	
	}
	
	public virtual void Update () {

	
	// The cast truncates toward zero, so 2.7 shows index 4; values above 6 leave the texture
	// unchanged.
	timeLeft = (int)controlGunLeft.timeDl;
	
	
	if(controlGunLeft.bomber > 0)
	{
	if(timeLeft == 6){
		bomb.material.mainTexture = bombCharge[0]; 	
	}
	if(timeLeft == 5){
		bomb.material.mainTexture = bombCharge[1];
	}
	if(timeLeft == 4){
		bomb.material.mainTexture = bombCharge[2];
	}
	if(timeLeft == 3){
		bomb.material.mainTexture = bombCharge[3];
	}
	if(timeLeft == 2){
		bomb.material.mainTexture = bombCharge[4];
	}
	if(timeLeft == 1){
		bomb.material.mainTexture = bombCharge[5];
	}
	if(timeLeft <= 0){	
		bomb.material.mainTexture = bombCharge[6];
	}
	}
	
	}
	public virtual void timedeley () {
	lastShot = Time.time;
	}
	public virtual void timebomb () {
	}
}
