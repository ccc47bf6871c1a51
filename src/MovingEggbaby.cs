/*
 * Moves an egg leftward along world x, at 1.5 beyond x 6 and at 0.5 otherwise, and destroys it
 * past x -12. Trigger hits lower health: MachineBullet by 1, beam by 20, and player, BeamBoss or
 * bomb contacts by 99. At zero health it spawns the break effect at y 0.37, drops a random item
 * and destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class MovingEggbaby : MonoBehaviour {

    public float EggSpeed;
    [NonSerialized]
    public static int NumEgg = 0;
    public GameObject EggBreak;
    public GameObject[] EggItem;
    [NonSerialized]
    public static int NumEggItem = 1;
    public bool EggItemStop;
    public float health;
    private int NumberEgg;
    
    public void Awake()
    {
        NumberEgg = 1;
        // Awake overrides any inspector value, so every egg starts at 3 health and breaks on the
        // third MachineBullet hit.
        health = 3;
    }

	public void Update()
    {
        NumEgg = 1;
        if (transform.position.x > 6)
        {
            EggSpeed = 1.5f;   
        }
        else
        {
            EggSpeed = 0.5f;
        }
	    transform.Translate(-EggSpeed*Time.deltaTime, 0, 0, Space.World);
        if (health <= 0)
        {
            Instantiate(EggBreak, transform.position, transform.rotation);
            Vector3 pos = transform.position;
            pos.y = 0.37f;
            transform.position = pos;
            EggItemStop = false;
            EggItemdeploy();
            Destroy(gameObject);
        }
        if (transform.position.x <= -12)
        {
            Destroy(gameObject);
        }
	}
		public void EggItemdeploy()
	{
		int RanditemEgg = 0;
		// Range(0,5) yields 0 to 4, so EggItem needs five entries. Index 0 is used during the
		// first two seconds.
		if(Time.time > 2)
		{
			RanditemEgg = UnityEngine.Random.Range(0,5);
		}
		if (EggItemStop == false)
		{
			Instantiate(EggItem[RanditemEgg], transform.position , transform.rotation);
			EggItemStop = true;
		}
	}
    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "MachineBullet") 
        {
            health -= 1;
        }
        if (col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss")
        {
            health -= 99;
        }
        if (col.gameObject.tag == "BomeBullet" || col.gameObject.tag == "radiusBome")
        {
            health -= 99;
        }
        //a beam damage huge
        if (col.gameObject.tag == "beam")
        {
            health -= 20;
        }
    }
}
