/*
 * Scrolls the main texture left two units per second.
 */
using UnityEngine;
[System.Serializable]
public class WavesPlayer : MonoBehaviour
{
   public  void Update() {
		renderer.material.SetTextureOffset("_MainTex", new Vector2(-Time.time * 2 , 0));
	}
   public  void Main() {
	}
}
