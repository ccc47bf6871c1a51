/*
 * Holds four near-identical texture scrollers. In each, runwave counts down from 5 and drives the
 * main texture offset, and stop resets it to 5 once it drops below zero. Wavescroll and
 * Wavescroll1 scroll horizontally, while the MapDef and MapDiamon variants scroll vertically.
 */
using UnityEngine;
[System.Serializable]
public class Wavescroll : MonoBehaviour
{
    public float valueVelocity = 0.1f;
   public float runwave;
   public  void Awake() {
		runwave=5;
	}
   public  void Update() {
		// At the default valueVelocity of 0.1 the count falls 0.1 per second, so one cycle from 5
		// to 0 lasts about 50 seconds.
		runwave-=1*Time.deltaTime * valueVelocity;
		// The offset is negated twice, so the x offset equals runwave, e.g. 4 after ten seconds.
		var offset = -1 *runwave;
		 renderer.material.SetTextureOffset("_MainTex", new Vector2(-1 * offset , 0));
		renderer.material.SetTextureOffset("_BumpMap", new Vector2(Time.time * 0.01f, Time.time * 0.15f));
		print(runwave);
		// The empty branch does nothing while runwave is zero or more. Below zero, stop snaps the
		// texture back to offset 5.
		if(runwave>=0){
	} else {
		stop();
	}}
   public  void stop() {
		runwave=5;
	}
   /// <summary>
   /// The zero is overwritten at once, leaving runwave at the current Time.time.
   /// </summary>
   public  void stop2() {
		runwave=0;
		runwave=Time.time;
	}
   public  void Main() {
	}
}
[System.Serializable]
public class Wavescroll1 : MonoBehaviour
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
		runwave=Time.time;
	}
   public  void Main() {
	}
}
[System.Serializable]
public class WavescrollMapDef : MonoBehaviour
{
    public float valueVelocity = 0.1f;
   public float runwave;
   public  void Awake() {
		runwave=5;
	}
   public  void Update() {
		runwave-=1*Time.deltaTime * valueVelocity;
		var offset = -1 *runwave;
		 // This variant moves the main texture along y by minus runwave, so it runs from -5 up
		 // toward 0.
		 renderer.material.SetTextureOffset("_MainTex", new Vector2(0, offset));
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
		runwave=Time.time;
	}
   public  void Main() {
	}
}
[System.Serializable]
public class WavescrollMapDiamon : MonoBehaviour
{
    public float valueVelocity = 0.1f;
   public float runwave;
   public  void Awake() {
		runwave=5;
	}
   public  void Update() {
		runwave-=1*Time.deltaTime * valueVelocity;
		var offset = -1 *runwave;
		 // This uses the same vertical offset as WavescrollMapDef, minus the per-frame print of
		 // runwave.
		 renderer.material.SetTextureOffset("_MainTex", new Vector2(0, offset));
		renderer.material.SetTextureOffset("_BumpMap", new Vector2(Time.time * 0.01f, Time.time * 0.15f));
		
		if(runwave>=0){
	} else {
		stop();
	}}
   public  void stop() {
		runwave=5;
	}
   public  void stop2() {
		runwave=0;
		runwave=Time.time;
	}
   public  void Main() {
	}
}
