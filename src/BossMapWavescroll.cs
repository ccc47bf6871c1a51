/*
 * Scrolls the main texture diagonally at 0.2 per second and the bump map at 0.01 and 0.15,
 * animating the surface.
 */
using UnityEngine;

[System.Serializable]
public class BossMapWavescroll : MonoBehaviour
{
	public BossMapWavescroll()
	{
	}

	public virtual void Update()
	{
		renderer.material.SetTextureOffset("_MainTex", new Vector2(-Time.time * 0.2f, -Time.time * 0.2f));
		renderer.material.SetTextureOffset("_BumpMap", new Vector2(Time.time * 0.01f, Time.time * 0.15f));
	}

	public virtual void Main()
	{
	}
	
}
