/*
 * Runs one enemy that jumps when it spawns low and then, once unlocked, idles or, when its z is
 * below -0.5, turns to the "player"-tagged object and throws projectiles at timed intervals.
 * Trigger contacts subtract health according to the other object's tag. At zero or below, the
 * enemy updates GameController, controlGun and the iceCreatemon3 counter, may spawn a reward item,
 * and destroys itself.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class enemyIceItemCollision3 : MonoBehaviour {
	public GameObject explosion;
	public GameObject Axe;
	/// <summary>
	/// Time.time must pass this value before a throw, so the first throw comes no earlier than 5 s.
	/// </summary>
	public float nextFire = 5;
	private GameObject target;
	static public int damage;
	float machineFreq;
	float lastShot;
	public float fireRate = 1.00f;
	public GameObject explosionSound;
	public int points;
	public GameObject pointsGui;
	public int health = 3;
	public int unlockidle;
	public GameObject[] Item;
	/// <summary>
	/// Holds 3 after a normal kill and -2 after a kill by player or BeamBoss contact, and only the
	/// value 3 allows a drop.
	/// </summary>
	int starQ;
	public float standbyAt = -1.5f;
	public Transform hand;
	//游戏运行开始时，检测自身位置，适时选择开始状态。
	public void Awake() {
		unlockidle=0;
		// Spawning above 0.6 skips jump, so unlockidle stays 0 and Update never acts on its own.
		if(transform.position.y>0.6f)
		{
		}
		else
		{
			StartCoroutine(jump());	
		}
		starQ=0;
	}
	//待机状态，射击
	public IEnumerator at()
	{
		target = GameObject.FindWithTag( "player" );
		transform.LookAt(target.transform);//注视view.
		// A new run starts every frame, but nextFire moves ahead before the first yield, so only
		// one run per interval reaches the throw.
		if(Time.time > nextFire)//间隔一段时间，射击一次
		{
			nextFire = Time.time + fireRate;
		animation.Play("at");
		yield return new WaitForSeconds (0.5f);
			GameObject bullet10=(GameObject)Instantiate(Axe,hand.position,transform.rotation);
			bullet10.rigidbody.AddForce(bullet10.transform.forward * 10000);
			yield return new WaitForSeconds (0.1f);
			// The default fireRate of 1 is longer than the 0.6 s of waits, so nextFire is pushed
			// again: starting at 5.1, it ends at about 6.7, roughly 1.6 s between throws.
			if(Time.time < nextFire){
				nextFire = Time.time + fireRate;
				animation.CrossFadeQueued("idle");
			}
		}
	}
	//idle对应状态
	public void idle()
	{
		animation.Play("idle");
	}
	//跳跃状态
	public IEnumerator jump()
	{
		animation.Play("jump");
		yield return new WaitForSeconds (0.5f);
		unlockidle=1;
	}
	public void Update () {
			if(unlockidle==1){
				if(transform.position.z<-0.5f){
							StartCoroutine(at());
						}
						else{
						idle();
						}
			}
	}
	public void OnTriggerEnter(Collider col)
	{
				// Health is only reduced while z is above -10, but the player callback and death
				// handling below run at any z.
				if(transform.position.z>-10){
				if(col.gameObject.tag=="MachineBullet")
				{
					health--;
				}
				if(col.gameObject.tag=="player"||col.gameObject.tag=="BeamBoss")
				{
					health-=99;
					Instantiate(explosion,transform.position,transform.rotation);
					Instantiate(explosionSound,transform.position,transform.rotation);
				}
				// A bomb takes 99, so a single bomb destroys an enemy at default health.
				if(col.gameObject.tag=="BomeBullet"||col.gameObject.tag=="radiusBome")
				{
					health-=99;
					Instantiate(explosion,transform.position,transform.rotation);
					Instantiate(explosionSound,transform.position,transform.rotation);
				}
				if(col.gameObject.tag=="beam")
				{
					health-=20;
				}
			}
			if(col.gameObject.tag=="player")
			{
				GameObject.FindWithTag("player").GetComponent<controlGun>().restime();
			}
			// Zero counts as dead, so three MachineBullet hits finish the default health of 3.
			if(health<=0)
			{
				if(col.gameObject.tag!="player")
				{
				GameObject.FindWithTag("player").GetComponent< controlGun>().timekillcount();
				controlGun.combo++;
				}
			}
			if(health<=0)
			{
						Instantiate(explosion,transform.position,transform.rotation);
						Instantiate(explosionSound,transform.position,transform.rotation);
				if(col.gameObject.tag=="player"||col.gameObject.tag=="BeamBoss")
				{
					// Points are set to 0 first, so neither addition to the score adds anything
					// for this kill.
					GameController.score+=points=0;
					starQ=-5;
				}
					starQ+=3;
					// The integer range 0 to 3 leaves out 3, so this passes one time in three, and
					// only when starQ reached 3.
					if(Random.Range(0,3)==0&&starQ>=1)
					dropQuest();
				GameController.score+=points;
				GameController.deadEnemy++;
				GameController.numLastBomb++;
				iceCreatemon3.tatolicemon--;
				unlockidle--;
				Destroy(gameObject);
			}
	}
	
	//掉落奖励物品
	public void dropQuest(){
		// Picks 0 to 5, so Item needs at least six entries.
		int i=Random.Range(0,6);
		Instantiate(Item[i],transform.position,transform.rotation);
	}

	public void OnCollisionExit(Collision collisionInfo)
	{
	}
}
