/*
 * Bursts once when created and then stays as a tough ice object. Each player contact calls
 * dontMove2 and spawns a fresh burst without destroying it.
 */
using UnityEngine;

[System.Serializable]
public class IceAmmoCollsion2 : MonoBehaviour
{
	public GameObject bome;

	public GameObject bomeSound;

	private int heal;

	public virtual void Awake()
	{
		heal = 50;
		Instantiate(bome, transform.position, transform.rotation);
		Instantiate(bomeSound, transform.position, transform.rotation);
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "MachineBullet")
			heal--;
		if (col.gameObject.tag == "BomeBullet")
			heal -= 20;
		// Starting from 50, three BomeBullets (30, 10, -10) or 51 MachineBullets break it.
		if (heal < 0)
			Destroy(gameObject);
		if (col.gameObject.tag == "player")
		{
			GameObject.FindWithTag("player").GetComponent<playerMoveing>().dontMove2();
			Instantiate(bome, transform.position, transform.rotation);
			Instantiate(bomeSound, transform.position, transform.rotation);
		}
	}
}
