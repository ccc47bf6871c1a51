/*
 * Destroys itself, with an explosion and a sound at target1, once its own static mm equals 2.
 * Awake resets that value to 0.
 */
using UnityEngine;

[System.Serializable]
public class bombwood1 : MonoBehaviour{
	[SerializeField]
	public GameObject explosion;
	[SerializeField]
	public GameObject explosionSound;
	[SerializeField]
	public Transform target1;
	[System.NonSerialized]
	public static int mm;
	public virtual void Awake (){
		mm = 0;
	}
	
	public virtual void ApplyDamage (float damage){
	}
	
	public virtual void Update (){
		if (mm == 2) { 
			Instantiate(explosion,target1.position,transform.rotation); 
			Instantiate(explosionSound,target1.position,transform.rotation); 
			Destroy(gameObject); 
		}
	}
	public virtual void Main (){
	}
}
