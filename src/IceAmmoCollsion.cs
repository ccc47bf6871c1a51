/*
 * An ice shot that breaks under player fire. When it touches the player, it calls dontMove, spawns
 * its burst and sound, and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class IceAmmoCollsion : MonoBehaviour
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
		if (col.gameObject.tag == "MachineBullet")
			heal--;
		if (col.gameObject.tag == "BomeBullet")
			heal -= 20;
		// Starting from a heal of 1, either the second MachineBullet or any single BomeBullet
		// drops it below zero.
		if (heal < 0)
			Destroy(gameObject);
		if (col.gameObject.tag == "player")
		{
			GameObject.FindWithTag("player").GetComponent<playerMoveing>().dontMove();
			Instantiate(bome, transform.position, transform.rotation);
			Instantiate(bomeSound, transform.position, transform.rotation);
			Destroy(gameObject);
		}
	}
}
