/*
 * Lowers health by the tag of whatever enters the trigger: 1 per MachineBullet, 99 for player or
 * BeamBoss, 10 for either bomb, 20 for beam; this class never reads it.
 */
using UnityEngine;

[System.Serializable]
public class enemyHpCollision : MonoBehaviour
{
	public int health;
	
	public virtual void Awake()
	{
		
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "MachineBullet")
		{
			this.health--;
		}
		if (col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss")
		{
			this.health -= 99;
		}
		if (col.gameObject.tag == "BomeBullet" || col.gameObject.tag == "radiusBome")
		{
			this.health -= 10;
		}
		if (col.gameObject.tag == "beam")
		{
			this.health -= 20;
		}
	}
}
