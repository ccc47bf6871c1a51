/*
 * Counts runwave down from 5 at valueVelocity per second and uses it as the main texture's x
 * offset, jumping back to 5 after it drops below zero. The bump map drifts with Time.time.
 */
using UnityEngine;
[System.Serializable]
public class WaveIcescroll : MonoBehaviour
{
    public float valueVelocity = 0.1f;
   public float runwave;
   public  void Awake() {
		runwave=5;
	}
   public  void Update() {
		runwave-=1*Time.deltaTime * valueVelocity;
		var offset = -1 *runwave;
		 renderer.material.SetTextureOffset("_MainTex", new Vector2(-1 * offset , 0));
		renderer.material.SetTextureOffset("_BumpMap", new Vector2(Time.time * 0.01f, Time.time * 0.15f));
		print(runwave);
		if(runwave>=0){
	} else {
		stop();
	}}
   public  void stop() {
		runwave=5;
	}
   public  void stop2() {
		runwave=0;
		// This sets runwave to the current game time, overwriting the zero.
		runwave=Time.time;
	}
   public  void Main() {
	}
}
