/*
 * While GameController.styleGameon is 3, the time since Awake moves an icon up the screen and
 * triggers spawns. At 25, 50 and 75 percent of timea it spawns the three flager prefabs, and at
 * 100 percent it spawns finish, each once.
 */
using UnityEngine;

	[System.Serializable]
public class SentMessageDistantBoat : MonoBehaviour {

	public GameObject finish;
	public GameObject[] flager;
	public Transform[] spe;
	private int threeQuarterFlag = 0;
	private int quarterFlag = 0;
	private int halfFlag = 0;
	private int finishFlag = 0;

	public virtual void Awake(){
	timeoff = false;
	startTime = Time.time;
	flagerGUIon[0].active = false;
	flagerGUIon[1].active = false;
	flagerGUIon[2].active = false;
	// A value of 5 marks a milestone as pending; deploy sets it to 9 when its object is spawned,
	// so each spawn happens only once.
	threeQuarterFlag = 5;
	quarterFlag = 5;
	halfFlag = 5;
	finishFlag = 5;
	}

	private float startTime = 0;
	private float restSeconds = 0;
	public float guiTime = 0;
	
	public float timea = 0.0f;
	public float countDownSeconds = 0;
	
	public static bool timeoff = false;
	public	GameObject[] flagerGUIon;
	
	public	virtual void Update()
	{
	if(GameController.styleGameon==3)
		{
		deploy();
	    
		// deploy runs before guiTime is refreshed, so milestones are checked against the previous
		// frame's elapsed time.
		guiTime = Time.time-startTime;
		restSeconds= countDownSeconds - guiTime;
		
		if(guiTime <= timea){
		// Icon moves up proportionally during the trip, reaching 225.59 at elapsed == timea.
		guiTexture.pixelInset = new Rect(0, 225.59f*guiTime/timea, 59 ,45);
		}
	  }
	}
	
	/// <summary>
	/// With timea = 60, the milestones fall at 15, 30, 45 and 60 seconds after Awake. A long frame
	/// can cross several of them, and they then all spawn in that one call.
	/// </summary>
	public	virtual void deploy(){
		var threeQuarters = timea*75/100;
		var quarter = timea*25/100;
		var half = timea*50/100;
		
			if(guiTime >= quarter&&quarterFlag==5)
				{ 
				quarterFlag=9;
						// Spawn points are taken in reverse order: spe[2] for the quarter, spe[1]
						// for half and spe[0] for three quarters.
						Instantiate(flager[0], spe[2].position, transform.rotation);
					}
			if(guiTime >= half&&halfFlag==5)
				{ 
						Instantiate(flager[1], spe[1].position, transform.rotation);
						
						halfFlag = 9;
					}
			if(guiTime >= threeQuarters&&threeQuarterFlag==5)
				{ 
						Instantiate(flager[2], spe[0].position, transform.rotation);
						
						threeQuarterFlag = 9;
					}
			if(guiTime >= timea&&finishFlag==5)
				{ 
				finishFlag = 9;
						// finish is placed at a fixed world position rather than at one of the spe
						// points.
						Instantiate(finish, new Vector3(0,-0.558f,-12), transform.rotation);
					}
		
	}
	/// <summary>
	/// Each flagerOn method activates one of the three GUI objects that Awake hides.
	/// </summary>
	public	virtual void flagerOn(){flagerGUIon[0].active = true;}
	public	virtual void flagerOn1(){flagerGUIon[1].active = true;}
	public	virtual void flagerOn2(){flagerGUIon[2].active = true;}
}
