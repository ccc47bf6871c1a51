/*
 * An ice shot broken by machine bullets or by player contact; player contact also calls dontMove
 * and spawns a burst. Touching an upp object calls spareout on the first object tagged upp and
 * removes this shot after 0.1 seconds.
 */
using UnityEngine;

[System.Serializable]
public class IceAmmoCollsionice : MonoBehaviour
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
		if (heal < 0)
			Destroy(gameObject);
		if (col.gameObject.tag == "player")
		{
			GameObject.FindWithTag("player").GetComponent<playerMoveing>().dontMove();
			Instantiate(bome, transform.position, transform.rotation);
			Instantiate(bomeSound, transform.position, transform.rotation);
			Destroy(gameObject);
		}

		if (col.gameObject.tag == "upp")
		{
			GameObject.FindWithTag("upp").GetComponent<spare>().spareout();
			Destroy(gameObject, 0.1f);
		}
	}
}
