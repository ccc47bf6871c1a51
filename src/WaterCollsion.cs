/*
 * Once both static flags defBoss and defBossA equal 1, fires a water attack at most every 8
 * seconds. Awake resets both flags to 0.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class WaterCollsion : MonoBehaviour
{
    public GameObject bome;
    public GameObject bomeSound;
   static public int defBoss = 0;
   static public int defBossA = 0;
    public GameObject water;
    public Transform target1;
    private float delay;
    public  void Awake() {
		defBoss=0;
		defBossA=0;
	}
   public  void Update() {
		print(defBoss+"/"+defBossA);
		if(defBoss==1 && defBossA==1){
		 	// delay starts at 0, so the first attack fires as soon as both flags are set, once 8
		 	// seconds have passed.
		 	if(Time.time>delay+8){
		 		waterBeam();}}
	}
   public  void waterBeam() { 
		StartCoroutine( waterBeamB( ) );
	}
   public  void OnTriggerEnter(Collider col) {
	}
   /// <summary>
   /// Setting delay first restarts the 8-second gap. Two water objects spawn at target1, 1 s and
   /// 1.5 s after the start.
   /// </summary>
   public IEnumerator  waterBeamB () {
		delay=Time.time;
		yield return new WaitForSeconds (1);
		Instantiate(water, target1.position, transform.rotation);
		yield return new WaitForSeconds (0.5f);
		Instantiate(water, target1.position, transform.rotation);
	}
   public  void Main() {
	}
}
