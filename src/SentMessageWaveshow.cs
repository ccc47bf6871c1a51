/*
 * Each frame copies GameController.styleGameon, shows the GUI texture when it equals 4 and hides
 * it at zero or below.
 */
using UnityEngine;
[System.Serializable]
public class SentMessageWaveshow : MonoBehaviour
{
   public int styleGameEn;
   public  void Awake() {
		styleGameEn=0;
	}
   public  void Update() {
		styleGameEn =GameController.styleGameon ;
	 	if(styleGameEn==4){
			guiTexture.enabled =true ;}
		if(styleGameEn<=0){
			guiTexture.enabled =false ;}
	}
   public  void Main() {
	}
}
