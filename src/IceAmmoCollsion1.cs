/*
 * Works the same way with harder hits: machine bullets cost 10, while bombs, radius bombs and
 * beams cost 20. Player contact calls dontMove, spawns the burst and destroys it.
 */
using UnityEngine;

[System.Serializable]
public class IceAmmoCollsion1 : MonoBehaviour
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
			heal -= 10;
		if (col.gameObject.tag == "BomeBullet" || col.gameObject.tag == "radiusBome")
			heal -= 20;
		if (col.gameObject.tag == "beam")
			heal -= 20;
		// Starting from a heal of 1, any single listed hit leaves it at -9 or lower.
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

	public virtual void Update()
	{
	}
}
