/*
 * Scrolls the main texture downward 0.2 per second and the detail texture slowly diagonally.
 */
using UnityEngine;
[System.Serializable]
public class Treescroll : MonoBehaviour
{
   public  void Update() {
		renderer.material.SetTextureOffset("_MainTex", new Vector2(0, -Time.time * 0.2f));
		renderer.material.SetTextureOffset("_Detail", new Vector2(Time.time * 0.01f, Time.time * 0.15f));
	}
   public  void Main() {
	}
}
