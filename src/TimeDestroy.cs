/*
 * Holds four self-removing components. TimeDestroy removes its object after timerNum seconds,
 * TimeDestroy2 after timeB, TimeDestroy3 once enemy6Collision.rayMon reaches 0 (also zeroing
 * GameController.MonDimon), and TimeDestroyJp once all eight jp entries are null.
 */
using UnityEngine;
[System.Serializable]
public class TimeDestroy : MonoBehaviour
{
   public float timer = 0;
   public float timerNum = 2 ;
   public  void Awake() {
		timer=Time.time;
	}
   public  void Update() {
		 // With timerNum 2 the object goes about 2.1 s after Awake, because of the extra 0.1 s
		 // delay.
		 if(Time.time-timer<=timerNum){}else{
		 	Destroy(gameObject , 0.1f);}
	}
   public  void Main() {
	}
}
[System.Serializable]
public class TimeDestroy2 : MonoBehaviour
{
   public float timeB =0.1f;
   public  void Update() {
		Destroy(gameObject , timeB);
	}
   public  void Main() {
	}
}
[System.Serializable]
public class TimeDestroy3 : MonoBehaviour
{
   public float timeB =0.1f;
   public  void Update() {
		 if(enemy6Collision.rayMon==0){
		 	GameController.MonDimon=0;
			Destroy(gameObject , timeB);}
	}
   public  void Main() {
	}
}
[System.Serializable]
public class TimeDestroyJp : MonoBehaviour
{
   public GameObject[] jp;
   public  void Update() {
		// This reads indices 0 to 7, so jp needs at least eight elements.
		if(jp[0]==null && jp[1]==null && jp[2]==null && jp[3]==null && 
			jp[4]==null && jp[5]==null && jp[6]==null && jp[7]==null ){
			Destroy(gameObject);
	}	}
   public  void Main() {
	}
}
