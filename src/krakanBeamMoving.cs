/*
 * Moves a projectile straight at where the player stood when it spawned, but only while the boss's
 * health stays above 300, and removes it once that health drops. Hitting the player costs 0.5
 * health.
 */
using UnityEngine;

[System.Serializable]
public class krakanBeamMoving : MonoBehaviour
{
	public GameObject target;
	public float speedBullet= 2.0f;

	public void Awake()
	{
	
	target = GameObject.FindWithTag("player");
	transform.LookAt(target.transform);
	
	}
	
	public void Update ()
	{
	
	if(BossKrakanCollision.health > 300)
	transform.Translate(0,0,speedBullet * Time.deltaTime);

	if(BossKrakanCollision.health <= 301)
	Destroy(gameObject);
	}

	public void OnTriggerEnter  (Collider col)
	{

	  if(col.gameObject.tag == "player")
	  {
	  playerCollision.health -= 0.5f;
	  Destroy(gameObject);
	  }
	
	}
}
