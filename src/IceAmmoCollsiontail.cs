/*
 * Spawns its burst and sound each time it enters a floortail trigger. Nothing in this file
 * destroys it, so it can burst repeatedly.
 */
using UnityEngine;

[System.Serializable]
public class IceAmmoCollsiontail : MonoBehaviour
{
	public GameObject bome;

	public GameObject bomeSound;

	public int heal;

	public virtual void Awake()
	{
		heal = 1;
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "floortail")
		{
			Instantiate(bome, transform.position, transform.rotation);
			Instantiate(bomeSound, transform.position, transform.rotation);
		}
	}
}
