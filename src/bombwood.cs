/*
 * Waits until the static flag mm equals 1. It then activates three linked objects, spawns an
 * explosion and a sound at each of three target transforms, and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class bombwood : MonoBehaviour{
	[SerializeField]
	public GameObject explosion;
	[SerializeField]
	public GameObject[] gameObjecta;
	[SerializeField]
	public GameObject explosionSound;
	[SerializeField]
	public Transform target1;
	[SerializeField]
	public Transform target2;
	[SerializeField]
	public Transform target;
	/// <summary>
	/// A single value shared by every bombwood instance, reset to 0 by each instance's Awake.
	/// Setting it to 1 fires all live instances in their next Update.
	/// </summary>
	[System.NonSerialized]
	public static int mm;
	public virtual void Awake (){
		mm = 0;
	}
	
	public virtual void ApplyDamage (float damage){
	}
	
	public virtual void Update (){
		print(mm);
		if (mm == 1) { 
			// gameObjecta needs at least three entries. SetActiveRecursively also activates their
			// children.
			gameObjecta[0].SetActiveRecursively(true); 
			gameObjecta[1].SetActiveRecursively(true); 
			gameObjecta[2].SetActiveRecursively(true); 
			Instantiate(explosion,target1.position,transform.rotation); 
			Instantiate(explosionSound,target1.position,transform.rotation); 
			Instantiate(explosion,target2.position,transform.rotation); 
			Instantiate(explosionSound,target2.position,transform.rotation); 
			Instantiate(explosion,target.position,transform.rotation); 
			Instantiate(explosionSound,target.position,transform.rotation); 
			Destroy(gameObject); 
		}
	}
	public virtual void Main (){
	}
}
