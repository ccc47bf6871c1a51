/*
 * Raises the red channel of pp's second material by 0.1 per second, starting from 0. Above 0.9,
 * count drops it back to 0.4, so after the first ramp it cycles from 0.4 to 0.9 about every five
 * seconds.
 */
using UnityEngine;

[System.Serializable]
public class colore : MonoBehaviour{
	[SerializeField]
	public GameObject pp;
	[SerializeField]
	public float num;
	[SerializeField]
	public GameObject soundon;
	public virtual void Update (){
		num += 0.1f * Time.deltaTime;
		if (num > 0.9f) { 
			count(); 
		}
		pp.renderer.materials[1].color = new Color(num,0.4f,0,1);
	}
	
	public virtual void Awake (){
		num = 0;
	}
	
	public virtual void count (){
		num = 0.4f;
	}
	public virtual void Main (){
	}
}
