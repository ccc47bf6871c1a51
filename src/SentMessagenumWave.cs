/*
 * Each frame shows NumWave over a fixed total, e.g. "3/7".
 */
using UnityEngine;
[System.Serializable]
public class SentMessagenumWave : MonoBehaviour
{
   static public int NumWave = 0;
   public  void Update() {
		guiText.text =""+NumWave+"/"+7;
	}
   public  void Awake() {
	}
   public  void Main() {
	}
}
