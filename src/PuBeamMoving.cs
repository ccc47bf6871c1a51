/*
 * A projectile that aims at the object tagged "player" on spawn and keeps re-aiming while z is
 * below -5.41. It flies forward at speedBullet and is destroyed past z = 1 or once
 * BossKrakanCollision.health is zero or less. Hitting the player removes 0.5 health.
 */
using UnityEngine;

	[System.Serializable]
public class PuBeamMoving : MonoBehaviour {
	
	public float timeping = 0;
	public float speedBullet = 2;
	public GameObject target;
	private int num = 0;
	public virtual void Awake ()
	{
		timeping = 0;
		num = 0;
		target = GameObject.FindWithTag("player");
		transform.LookAt(target.transform);
		speedBullet = 2;
		shoot();
	}
	public virtual void Update ()
	{
		print(timeping); 
		// Once z reaches -5.41, re-aiming stops and the projectile keeps its last heading.
		if(transform.position.z < -5.41)
		{
			target = GameObject.FindWithTag("player");
			transform.LookAt(target.transform);
		}
		if(BossKrakanCollision.health <= 0 || transform.position.z > 1)
		{
			Destroy(gameObject);
		}   
		transform.Translate(0,0,speedBullet * Time.deltaTime);
	}
	public virtual void OnTriggerEnter (Collider col)
	{
	if(col.gameObject.tag == "player")
		{
		 playerCollision.health -= 0.5f;
			Destroy(gameObject);
		}   
	}
	/// <summary>
	/// On each call num goes from 0 to 1 and back to 0, so the branch always runs. Speed is 2 if
	/// Time.time is under 5 seconds and 5 otherwise; for example, a spawn at 12 s gives 5.
	/// </summary>
	public virtual void shoot ()
	{
		num= num+1;  
		if(num==1){
			num=0;
			timeping = Time.time;
			if(timeping<5)          speedBullet = 2;
			if(timeping>=5)          speedBullet = 5;
		}
	}  
}
