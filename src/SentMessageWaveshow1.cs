/*
 * Each frame copies GameController.styleGameon, shows the GUI text when it equals 4 and hides it
 * at zero or below.
 */
using UnityEngine;
[System.Serializable]
public class SentMessageWaveshow1 : MonoBehaviour
{
   public int styleGameEn;
   public  void Awake() {
		styleGameEn=0;
	}
   public  void Update() {
		styleGameEn =GameController.styleGameon ;
	 	if(styleGameEn==4){
			guiText.enabled =true ;}
		if(styleGameEn<=0){
			guiText.enabled =false ;}
	}
   public  void Main() {
	}
}
