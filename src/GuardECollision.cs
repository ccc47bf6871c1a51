/*
 * Spins an enemy shield pinned at height 0.16 while enemyJellyCollision.liveColeo is positive,
 * keeping enemyColeoBowCollision.OpenGuardE false. Once that count falls to zero, it sets the flag
 * true and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class GuardECollision : MonoBehaviour
{
	public GameObject explosion;

	public GameObject explosionSound;

	public float delayguard;

	public virtual void Awake()
	{
	}

	public virtual void Update()
	{
		Vector3 pos = transform.position;
		pos.y = 0.16f;
		transform.position = pos;
		if (enemyJellyCollision.liveColeo > 0)
		{
			enemyColeoBowCollision.OpenGuardE = false;
			// Turns 5 degrees per frame.
			transform.Rotate(0, 5, 0);
		}

		if (enemyJellyCollision.liveColeo <= 0)
		{
			enemyColeoBowCollision.OpenGuardE = true;
			Destroy(gameObject);
		}
	}

	public virtual void Start()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "MachineBullet" || col.gameObject.tag == "BomeBullet")
			Destroy(col.gameObject);
	}
}
