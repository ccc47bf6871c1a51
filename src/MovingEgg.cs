/*
 * Drops an egg straight down world y. Once it reaches height 0.1 it spawns the break effect, snaps
 * to y 0, may drop an item through EggItemdeploy, and destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class MovingEgg : MonoBehaviour {

    public float EggSpeed;
    [NonSerialized]
    public static int NumEgg = 0 ;
    public GameObject EggBreak;
    public GameObject[] EggItem;
    [NonSerialized]
    public static int NumEggItem = 1;
    public bool EggItemStop;
    private int NumberEgg;


    public void Awake() => NumberEgg = 1;
	
	// Update is called once per frame
	public void Update () {
		NumEgg = 1;
		transform.Translate(0, -EggSpeed*Time.deltaTime, 0, Space.World);
		if (transform.position.y <= (0.1f))
        {
            Instantiate(EggBreak, transform.position, transform.rotation);
            Vector3 pos = transform.position;
            pos.y = 0f;
            transform.position = pos;
            EggItemStop = false;
            EggItemdeploy();
            Destroy(gameObject);
        }
	}
		public void EggItemdeploy()
	{
		int RanditemEgg = 0;
		// Index 0 is used during the first two seconds of game time. After that, Range(0,4) picks
		// 0 to 3, so EggItem needs at least four entries.
		if(Time.time > 2)
		{
			RanditemEgg = UnityEngine.Random.Range(0,4);
		}
		// An item appears only while the shared NumEggItem equals 3.
		if (EggItemStop == false && NumEggItem == 3)
		{
			Instantiate(EggItem[RanditemEgg], transform.position , transform.rotation);
			EggItemStop = true;
		}
	}
}
