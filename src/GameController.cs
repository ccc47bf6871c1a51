/*
 * Runs one level of a Unity shooter. Awake resets the per-level counters, many of them static,
 * which would otherwise keep their values across scene loads. Update then runs only the branch
 * that matches the styleGame string, and only while fading is false. Coroutines spawn timed enemy
 * waves from the enemies array and set totalEnemies or totalBoss, and those counts decide when the
 * next wave or the end of the level starts. OnGUI reads gameOver, isWin and pausebb to draw the
 * pause, win and lose screens, writes scores and unlock flags to PlayerPrefs, and loads the next
 * scene.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class GameController : MonoBehaviour {
	[HideInInspector]
	public static float customWidth = 960;
    [HideInInspector]
    public static float customHeight = 640;
    [HideInInspector]
    public static bool OpenGUI = true;
	public GameObject[] clonea;
	public bool StyleOn;
	public GameObject fade1;
	/// <summary>
	/// Recomputed in OnGUI on every GUI event as score plus 100 per unit of money plus 100 per
	/// point of player health, then shown and saved on the end screen.
	/// </summary>
	public int highsocre;
	public GameObject fade;
	/// <summary>
	/// Scales a rectangle given in reference units to the current screen. Each axis is scaled on
	/// its own, so the aspect ratio can change. Example: on a 1920 by 1080 screen, x 480 becomes
	/// 480 * 1920 / 960 = 960 and y 320 becomes 320 * 1080 / 640 = 540. Because x is a float, the
	/// multiplication and division run in floating point.
	/// </summary>
	public static Rect scaledRect(float x, float y, float width, float height)
	{
        x = x * Screen.width / customWidth;
        y = y * Screen.height / customHeight;
        width = width * Screen.width / customWidth;
        height = height * Screen.height / customHeight;
		return new Rect(x,y,width,height);
    }
	/// <summary>
	/// Puts the level into a known starting state. Static fields keep their values across
	/// Application.LoadLevel, so without these resets a restarted level would start with the last
	/// run's counts.
	/// </summary>
	public void Awake () {
	timeEgg = 0;
	// Caps rendering at 30 frames per second, which also sets the pace of the per-frame counters
	// and random rolls in Update.
	Application.targetFrameRate = 30;
	scoreupHp =0;
	// Clears any speed-up or near-freeze that a previous scene left in Time.timeScale.
	Time.timeScale  = 1 ;
	// Resets static counters on other classes so they also start at zero for this level.
	enemyJellyCollision.liveColeo =  0;
	endFadeA = false;
	enemy6Collision.valueRay =  0 ;
	enemyturtleCollision.valueRay = 0;
	enemy6Collision1.valueRay = 0;
	bird = 0;
	// The enemies array holds both objects that are switched on and off and objects that get
	// instantiated; the indices used here need at least 21 entries.
	enemies[18].active = false;
	enemies[20].active = false;
	// SetActiveRecursively also deactivates the children of entry 19, while the .active
	// assignments above change only the object itself.
	enemies[19].SetActiveRecursively(false);
	passCount = 0;
	countDis = 0;
	timenum = 0 ;
	// Spawns the fade object at the controller's own position and rotation.
	fadeS();
	gameOver = false ;
	// In these two modes and in levels 34 and 37, entries 13 to 18 start hidden; DestroyWall,
	// Diamonclass and LevelBoss turn some of them back on.
	if (styleGame == "DestroyMission"||styleGame == "BossMission"||setNumLv == 34||setNumLv == 37 )
	{
		enemies[13].active = false;
		enemies[14].active = false;
		enemies[15].active = false;
		enemies[16].active = false;
		enemies[17].active = false;
		enemies[18].active = false;
	}
	// Passes the level number to the bullet class through its static field.
	bulletMoving.rang = setNumLv;
	buttonPause = false;
	OpenGUI = false;
	musicPlay = 0;
	// The value left by Awake is true, so OnGUI draws nothing until OpenGUI is set to false.
	OpenGUI = true;
	numLastBomb = 0;
	levelInMission = 0;
	levelnext = 0;
	timeNow = 0 ;
	totalBoss = 0;
	totalEnemies = 0 ;
	LastBomb = false;
	gameOver = false;
	isWin = false;		
	deadEnemy = 0;
	numLastBomb = 0;
	score = 0;
	highsocre = 0;
	// Reads the saved running score once per scene. The default, score + highsocre, is 0 because
	// both were cleared just above. OnGUI later adds this run's highsocre to it when it saves.
	scoreOut = PlayerPrefs.GetInt("save1score",score + highsocre);
	money =0;
	num = 2;
	styleGameon = 0;	}
	public static int styleGameon;	
		public string styleGame;
	/// <summary>
	/// Instantiates the fade prefab at the controller's position; Awake calls it once at level
	/// start.
	/// </summary>
	public void fadeS()
	{
		Object.Instantiate(fade,transform.position,transform.rotation);
	}
		public int health ;
		public static int bird;
		int passCount ;
	public void mscic()
	{   
	}
	/// <summary>
	/// Counts calls in the static bird field. Only the call that brings bird to 1 spawns the
	/// EggBird at a fixed position. It records that time and a new delay of 20 to 29 seconds, since
	/// the int Random.Range excludes its maximum. Update calls this only while bird is 0, and only
	/// Awake resets bird.
	/// </summary>
	public void ItemDrop () {
		 bird++;
		 if(bird == 1 )
		 {
		 if ( Random.Range (0,1)==0)
		 {
		Object.Instantiate(EggBird,new Vector3(-6,0.8f,-2.8f),transform.rotation);
		 timeEgg = Time.time;
		 timeEggnum = Random.Range(20,30);
		 }
		 }
	 }
	 	public int round ;
	/// <summary>
	/// Start runs after Awake. It sets fading to true, which holds back every mission branch in
	/// Update. It sets the first egg delay to 30 seconds, so Update's egg roll cannot pass before
	/// Time.time exceeds 30.
	/// </summary>
	public void Start () {
		timebb = 0;
		fading = true;
		timeEggnum = 30;
		}
		/// <summary>
		/// Spawn points. The wave and distant modes pick indices 1 to 5 with Random.Range(1,6), and
		/// Diamonclass uses indices 0 and 1, so at least six are needed.
		/// </summary>
		public Transform[] SpwanDeploy;
		public GameObject EggBird;
		public float timenum;
		public static int countDis;
		public GameObject fadeExit;	
		public static bool openStart ;
		public static int startDistant ;	
		public static int MonDimon;
		public Texture2D Pause;
		public int timpPing;
		public Texture2D bg;
		public Texture2D Next;
		public Texture2D pase;
		public Texture2D PauseM;
		public Texture2D MainLevel;
		public Texture2D Restart;
		public Texture2D Resume;
		public Texture2D lose;
		public Texture2D Win;
		public GameObject soundFx;
		public GameObject fadeIn;
		/// <summary>
		/// deadEnemy and totalEnemies are static, and Update prints them every frame as a
		/// killed/remaining pair.
		/// </summary>
		public static int deadEnemy;
		int vulueTime;
		public static int endscore;
		public static bool gameOver;
		public static bool isWin;
		public static int money;
		/// <summary>
		/// numLastBomb counts up toward 20; Update turns LastBomb on at 20, and firing the beam
		/// resets it to 0.
		/// </summary>
		public static int numLastBomb;
		public static int totalBoss;
		public static int totalEnemies;
		bool buttonPause;
		/// <summary>
		/// levelnext names the per-level high score key, levelnext + "hgscore", and is overwritten
		/// with setNumLv when a level is won.
		/// </summary>
		public static int levelnext;
		int gg;
		public bool pausebb;
		public int boost;
		public int timebb;
		public int setNumLv;
		public int killenemy;
		public Transform randomNum;
		public GameObject ammoBombItem;
		public GameObject ammoNorItem;
		public GameObject beam;
	/// <summary>
	/// Raises the static levelInMission counter by one per call; Awake resets it to 0.
	/// </summary>
	public void Pass()
	{
	 levelInMission++;
	}
	public IEnumerator Coin()
	{
		while (true)
		{
		int randomCoin = Random.Range(0,3); 
		float random = Random.Range(-0.3f,0.3f);
		yield return new WaitForSeconds(20);
		}
	}
	/// <summary>
	/// Lowers the remaining-enemy count by one. The wave mode starts the next wave when the count
	/// reaches 0, the distant mode when it reaches 1, and DestroyWall ends the level at 0.
	/// </summary>
	public void hpdownA()
	{
	 totalEnemies --;
	}
	/// <summary>
	/// Sets StyleOn for the mission intro and sets openGuiSy to 1, so Update calls this only once
	/// per scene.
	/// </summary>
	public void guiStyle()
	{
	StyleOn = true;
	openGuiSy = 1 ;
	
	}
	/// <summary>
	/// Runs the per-frame game rules. The clamps, egg roll and bomb check run every frame, but each
	/// mission branch runs only while fading is false and only for the mode named by styleGame.
	/// </summary>
	public void Update () {
	print(deadEnemy+"/"+totalEnemies);
	// Hands the mission's item target to the diamond display class every frame.
	SentMessageDiamon.NumDia = itemMission;
	
	// Keeps MonDimon from going below zero.
	if(MonDimon <0)
	MonDimon = 0;
			if(!fading)
			{
					// openGuiSy starts at 0 because it is an int field, so the first frame with
					// fading false shows the mission intro through guiStyle.
					if (openGuiSy == 0)
					guiStyle();
			
			// For 10 s after lastShot, the moment timebb reaches 7, the game runs at double speed.
			// With lastShot 50, at Time.time 55.5 boost is (int)4.5 = 4, giving speed 2. At 59.5
			// it is (int)0.5 = 0, which goes back to 1.
			if(timebb>=7)
			{
			// lastShot is set only on the first frame that timebb is 7 or more, and nothing in
			// this file clears it, so the 10-second window is counted from that frame.
			if(lastShot == 0) lastShot = Time.time;
			boost = (int)(lastShot +10-Time.time);
			if(boost >=1)
			Time.timeScale  = 2;
			else if(boost <=0)
			Time.timeScale  = 1;
			
			}
			}
			// Once the delay since the last egg has passed, each frame has a 1 in 100 chance:
			// Random.Range(0,100) returns 0 to 99 and only 63 passes. At 30 frames per second that
			// is about 0.3 hits per second.
			if(Time.time > timeEggnum+timeEgg)
			{
				if(Random.Range(0,100)==63)
				{
					if(bird ==0)
					ItemDrop();
				}
			}
			
		// Counts frames, not seconds.
		timeNow ++;
		
		// LastBomb switches on the beam button in OnGUI once 20 bombs have been counted.
		if(numLastBomb >= 20)
		LastBomb = true;
		
		// Caps the player's star count at the mission target, so the diamond mode's check below
		// sees at most an exact match.
		if(playerCollision.star >= itemMission)
		playerCollision.star = itemMission;
		if(!fading)
		{
		// Wave mode. Each frame it shows entry 19, publishes the wave number and picks a new spawn
		// point. LevelEnd reads randomNum at each Instantiate, so the enemies of one wave land on
		// different points among 1 to 5.
		if(styleGame == "WaveMission")
		{
		styleGameon = 6 ;
				enemies[19].SetActiveRecursively(true);
			SentMessagenumWave.NumWave = level;
			randomNum = SpwanDeploy[Random.Range(1,6)];
			// Boss level names are excluded, so in those scenes the wave mode never starts
			// LevelEnd.
			if(numLev != "levelBoss1"&&numLev != "levelBoss2" && numLev != "levelBoss3"&&numLev != "levelBoss4"&&numLev != "levelBoss5"&&numLev != "levelBoss6"&&numLev != "levelBoss7"&&numLev != "levelBoss8"&&numLev != "levelBoss9"&&numLev != "levelBoss9")
			{
					// StartCoroutine runs LevelEnd at once up to its first yield. For levels 1 to
					// 10 that sets totalEnemies to a positive count, so the next frame does not
					// start a second wave.
					if (totalEnemies <=0)
					{
						StartCoroutine(LevelEnd());
					}
			}
		}
		}
		if(!fading)
		if(styleGame == "BossMission")
		{
				// Boss mode. LevelBoss is called on every frame that totalBoss is 0 or less, and
				// only for the listed boss level names.
				styleGameon = 2;
			if(numLev == "levelBoss1" || numLev == "levelBoss2" || numLev == "levelBoss3" || numLev == "levelBoss4" || numLev == "levelBoss5" || numLev == "levelBoss6" || numLev == "levelBoss7" || numLev == "levelBoss8"||numLev =="levelBoss9" || numLev == "levelBoss9")
			{
				if(totalBoss <= 0)
				LevelBoss();
				
			}
		}
		if(!fading)
		if(styleGame == "DestroyMission")
		{
		// Destroy mode. DestroyWall runs every frame and uses round to do its setup only once.
		styleGameon = 5 ;
		enemies[19].SetActiveRecursively(true);
			DestroyWall();

		}
			if(!fading)
		if(styleGame == "DistantMission")
		{
		// Distant mode. Entries 18 and 20 are re-activated every frame, and waves start only after
		// startDistant has been set to 1.
		print(level);
		enemies[20].active = true;
		enemies[18].active = true;
				styleGameon = 3 ;
				vulueTime = 0 ;
			if(startDistant == 1)
			{
				Distant();
			}
			// The spawn point is picked again after Distant, so MonDistant's next Instantiate uses
			// the newest pick.
			randomNum = SpwanDeploy[Random.Range(1,6)];

		}
		if(!fading)
		if(styleGame == "DiamonItemMission")
		{
		// Diamond item mode. Diamonclass is started only while round is 0. It raises round before
		// its first yield, so the next frame does not start it again until the coroutine sets
		// round back to 0.
		print("styleGame");
		enemies[19].SetActiveRecursively(true);
		styleGameon = 1 ;
			if( round == 0)
			StartCoroutine(Diamonclass());
			// This starts endFade every frame once the target is reached. The passCount guard in
			// endFade keeps the win to one.
			if(playerCollision.star >= itemMission)
			StartCoroutine(endFade());
			
		}
		}
		/// <summary>
		/// Starts the next distant wave when at most one enemy remains. MonDistant raises level and
		/// sets totalEnemies before its first yield, so one wave starts per drop to that threshold.
		/// </summary>
		public void Distant()
		{
		
		if(totalEnemies <=1)
		StartCoroutine(MonDistant());
		}
		/// <summary>
		/// Spawns one distant wave chosen by the level counter. Levels 35 and 39 use the second
		/// table, and every other level uses the first; the two conditions are exact opposites, so
		/// exactly one table runs per call. In each branch, totalEnemies is set to the number of
		/// Instantiate calls in that branch. WaitForSeconds follows Time.timeScale, so waves arrive
		/// twice as fast during the boost and almost stop while paused.
		/// </summary>
		public IEnumerator MonDistant()
		{
		if(setNumLv !=39&&setNumLv !=35)
		{
		level++;
		enemies[19].SetActiveRecursively(true);
		if(level == 1)
		{
			// Eight spawns: the first comes after 1 + 1.5 = 2.5 seconds and the rest every 1.5
			// seconds, so the wave takes 2.5 + 7 * 1.5 = 13 seconds of scaled time.
			totalEnemies = 8;
		yield return new WaitForSeconds(1);
			yield return new WaitForSeconds(1.5f);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1.5f);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1.5f);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1.5f);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1.5f);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1.5f);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1.5f);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1.5f);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
		}
		else if(level == 2)
		{
		// Seven spawns, so totalEnemies is 7 and not 8 for this wave.
		totalEnemies = 7;
		yield return new WaitForSeconds(0.5f);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
		
		}
		else if(level == 3)
		{
		totalEnemies = 8;
		yield return new WaitForSeconds(0.5f);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
		}
		else if(level == 4)
		{
		totalEnemies = 8;
		yield return new WaitForSeconds(0.5f);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
		}
		else if(level == 5)
		{
		totalEnemies = 8;
		yield return new WaitForSeconds(0.5f);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
		}
		else if(level == 6)
		{
		// Nine spawns, so totalEnemies is 9.
		totalEnemies = 9;
		yield return new WaitForSeconds(0.5f);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[4],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[3],randomNum.position, transform.rotation);		
			yield return new WaitForSeconds(1);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
		}
		else if(level == 7)
		{
		// From this wave on, each wave has ten spawns.
		totalEnemies = 10;
		yield return new WaitForSeconds(0.5f);
			Instantiate (enemies[4],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[4],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[4],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[4],randomNum.position, transform.rotation);		
			yield return new WaitForSeconds(2);
			Instantiate (enemies[4],randomNum.position, transform.rotation);		
			yield return new WaitForSeconds(1);
			Instantiate (enemies[4],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[5],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[5],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[5],randomNum.position, transform.rotation);
		}
		else if(level == 8)
		{
		totalEnemies = 10;
		yield return new WaitForSeconds(2);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[3],randomNum.position, transform.rotation);		
			yield return new WaitForSeconds(2);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
		}
		else if(level == 9)
		{
		totalEnemies = 10;
		yield return new WaitForSeconds(2);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[5],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[5],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[5],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
		}
		else if (level > 9)
		level = 1;
		}
		// The second table, for levels 35 and 39, has the same counts and timing per wave but
		// mixes enemy types differently.
		if(setNumLv ==39||setNumLv ==35)
		{
		level++;
		enemies[19].SetActiveRecursively(true);
		if(level == 1)
		{
			totalEnemies = 8;
		yield return new WaitForSeconds(1);
			yield return new WaitForSeconds(1.5f);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1.5f);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1.5f);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1.5f);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1.5f);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1.5f);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1.5f);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1.5f);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
		}
		else if(level == 2)
		{
		totalEnemies = 7;
		yield return new WaitForSeconds(0.5f);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
		
		}
		else if(level == 3)
		{
		totalEnemies = 8;
		yield return new WaitForSeconds(0.5f);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
		}
		else if(level == 4)
		{
		totalEnemies = 8;
		yield return new WaitForSeconds(0.5f);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
		}
		else if(level == 5)
		{
		totalEnemies = 8;
		yield return new WaitForSeconds(0.5f);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
		}
		else if(level == 6)
		{
		totalEnemies = 9;
		yield return new WaitForSeconds(0.5f);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[4],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[3],randomNum.position, transform.rotation);		
			yield return new WaitForSeconds(1);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
		}
		else if(level == 7)
		{
		totalEnemies = 10;
		yield return new WaitForSeconds(0.5f);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[4],randomNum.position, transform.rotation);		
			yield return new WaitForSeconds(2);
			Instantiate (enemies[4],randomNum.position, transform.rotation);		
			yield return new WaitForSeconds(1);
			Instantiate (enemies[4],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
		}
		else if(level == 8)
		{
		totalEnemies = 10;
		yield return new WaitForSeconds(2);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[0],randomNum.position, transform.rotation);		
			yield return new WaitForSeconds(2);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
		}
		else if(level == 9)
		{
		totalEnemies = 10;
		yield return new WaitForSeconds(2);
			Instantiate (enemies[4],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[4],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[4],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
		}
		else if (level > 9)
		level = 1;
		}
		}
		/// <summary>
		/// Runs one spawn cycle of the diamond mission. It shows the needed scene objects, raises
		/// round and picks a random type among entries 9 to 11 (Random.Range(9,12) returns 9, 10 or
		/// 11). After the wait for the current level name it resets round to 0, and Update then
		/// starts the next cycle. For any other level name nothing spawns and round stays at 1, so
		/// Update never restarts it.
		/// </summary>
		public IEnumerator Diamonclass()
		{
		
		enemies[20].active = true;
		enemies[17].active = true;
		enemies[18].active = true;
		// Levels 34 and 37 also bring back entries 15 and 16, which Awake hid for those levels.
		if(setNumLv == 34 || setNumLv == 37)
		{
				enemies[16].active = true;
				enemies[15].active = true;
		}
		round ++;
			Transform ArandomNum = SpwanDeploy[Random.Range(0,1)];
			GameObject enemiesRR = enemies[Random.Range(9,12)];
			if(round ==1)
			{
						// These two levels spawn one enemy at point 0, then a newly picked type at
						// point 1 three seconds later. They wait 35 seconds before the next cycle.
						if(numLev =="level2-4"||numLev =="level2-7")
						{
						Object.Instantiate (enemiesRR,SpwanDeploy[0].position,transform.rotation);
						yield return new WaitForSeconds(3);
						enemiesRR = enemies[Random.Range(9,12)];
						Object.Instantiate (enemiesRR,SpwanDeploy[1].position,transform.rotation);
						yield return new WaitForSeconds(35);
						round =0;
						}
						else if(numLev =="level3-4" || numLev =="level3-7")
						{
						// These levels spawn one enemy at point 0 and allow the next cycle after
						// 20 seconds.
						Object.Instantiate (enemiesRR,SpwanDeploy[0].position,transform.rotation);
						yield return new WaitForSeconds(20);
						round =0;
						}
						else if(numLev =="level1-4" || numLev =="level1-7")
						{
						// These levels always spawn entry 9 and wait 35 seconds.
						Object.Instantiate (enemies[9],SpwanDeploy[0].position,transform.rotation);
						yield return new WaitForSeconds(35);
						round =0;
						}
			}	
		}

		/// <summary>
		/// Called every frame in destroy mode. round goes up on each call, so only the first call
		/// sets the six-target count and shows entries 13 to 18.
		/// </summary>
		public void DestroyWall()
		{
		enemies[20].active = true;
		round ++;
			if(round ==1)		
			{
			totalEnemies = 6;
			enemies[13].active = true;
			enemies[14].active = true;
			enemies[15].active = true;
			enemies[16].active = true;
			enemies[17].active = true;
			enemies[18].active = true;
			}
			// Once the walls are down, this starts endFade on every frame. The passCount counter in
			// endFade makes PassLevel run only once.
			if( totalEnemies <= 0)
			{
			// Only these level numbers end the level when the targets are gone; in other destroy
			// levels reaching zero starts nothing here.
			if(setNumLv ==3||setNumLv ==6||setNumLv ==8||setNumLv ==23||setNumLv ==26||setNumLv ==28)
			{
			StartCoroutine(endFade());
			}
			}
		}
		public void destroyenemy1()
		{

			
		}
		/// <summary>
		/// Set to true by endFade and reset by Awake, so it stays true for the rest of the scene
		/// once the level end has begun.
		/// </summary>
		public static bool endFadeA;	
		int openGuiSy;
		/// <summary>
		/// This may be started many times. passCount is raised each time and PassLevel runs only when
		/// it reaches exactly 1, so the win is saved and flagged once per scene.
		/// </summary>
		public IEnumerator endFade()
		{
			endFadeA = true;
			if(endFadeA)
			{
			// Moves entry 20 once, by 0.5 times the frame's deltaTime, backward along its own
			// forward axis, after a 0.2-second wait.
			Transform gameplayer = enemies[20].transform;
				yield return new WaitForSeconds(0.2f);
				gameplayer.Translate( Vector3.forward * -0.5f * Time.deltaTime );
				yield return new WaitForSeconds(0.3f);
				passCount ++;
				if(passCount == 1)
				PassLevel();
			}
		}
		public static int scoreOut;
		public static int scorelevel1;
		public static int score;
		public int testscore ;
		/// <summary>
		/// Saves money and score, then sets isWin and gameOver. OnGUI reads these two flags to
		/// switch to the win screen.
		/// </summary>
		public void PassLevel()
		{
		PlayerPrefs.SetInt("save1money",money);
		PlayerPrefs.SetInt("save1score",score);
		isWin =  true ;
		gameOver = true;
		}
		int scoreupHp;
		public float Timexx;
		/// <summary>
		/// Called each frame in boss mode while totalBoss is 0 or less. level goes up on every
		/// call, so only the first call sets totalBoss to 1 and spawns or shows the boss. Later
		/// calls only re-activate objects and raise level.
		/// </summary>
		public void LevelBoss()
		{
			enemies[17].active = true;
			enemies[19].SetActiveRecursively(true);
		enemies[18].active = true;
			enemies[20].active = true;
			level ++ ;
		if(level == 1)
		{
			totalBoss =1;
			// Boss 1 is entry 9 or 10, because Random.Range(9,11) returns 9 or 10.
			if(numLev =="levelBoss1")
			Instantiate (enemies[Random.Range(9,11)],new Vector3(0,-0.42f,-5),transform.rotation);			
			else if(numLev =="levelBoss2")
			{
			// Boss 2 is entry 9 at a fixed point, turned 180 degrees about the y axis after it
			// spawns.
			GameObject Enemyrotating = Instantiate(enemies[9],new Vector3(-0.45f,-0.61f,-10.6f),transform.rotation) as GameObject;
			Enemyrotating.transform.Rotate(0,180,0);
			}
			else if(numLev =="levelBoss3")
			{
				// Boss 3 activates scene object 16 instead of spawning, while totalBoss is still
				// set to 1.
				enemies[16].active= true;
			}						
		}
		}
		/// <summary>
		/// Set by LevelEnd and cleared by WaveGui; while true, OnGUI shows the wave number banner.
		/// </summary>
		public bool Wave;
		/// <summary>
		/// Spawns the wave-mode wave for the next level value. Each branch sets totalEnemies to its
		/// number of spawns before its first yield, which keeps Update from starting another wave
		/// the next frame. Level 1 waits a second before it raises the banner, and levels 2 to 9
		/// raise it at once. Level 10 spawns a single enemy with no banner.
		/// </summary>
		public IEnumerator LevelEnd()
		{
		enemies[20].active = true;
		level ++ ;
		if(level == 1)
		{
			// Eight spawns at 1.5-second spacing, the first after 1 second.
			totalEnemies = 8;
		yield return new WaitForSeconds(1);
			Wave = true ;
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1.5f);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1.5f);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1.5f);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1.5f);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1.5f);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1.5f);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1.5f);
			Instantiate (enemies[0],randomNum.position, transform.rotation);
		}
		else if(level == 2)
		{
		// Ten spawns alternating 2 and 1 second gaps, so the count is 10.
		totalEnemies = 10;
		Wave = true ;
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
		}
		else if(level == 3)
		{
		// From this wave to wave 9, each wave has twelve spawns, so totalEnemies is 12.
		totalEnemies = 12;
Wave = true ;

			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[1],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
		}
		else if(level == 4)
		{
		totalEnemies = 12;
		Wave = true ;
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[4],randomNum.position, transform.rotation);
		}
		else if(level == 5)
		{
		totalEnemies = 12;
		Wave = true ;
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[2],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
		}
		else if(level == 6)
		{
		totalEnemies = 12;
		Wave = true ;
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[4],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[3],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[4],randomNum.position, transform.rotation);
		}
		else if(level == 7)
		{
		totalEnemies = 12;
		Wave = true ;
			Instantiate (enemies[4],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[4],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[4],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[4],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[4],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[4],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[5],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[5],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[5],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[5],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[5],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[5],randomNum.position, transform.rotation);
					
		}
		else if(level == 8)
		{
		totalEnemies = 12;
		Wave = true ;
			Instantiate (enemies[4],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[4],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[4],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[4],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[4],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[4],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[5],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[5],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[5],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[5],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[5],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[5],randomNum.position, transform.rotation);
		}
		else if(level == 9)
		{
		totalEnemies = 12;
		Wave = true ;
			Instantiate (enemies[4],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[4],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[4],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[4],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[4],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[4],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[5],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[5],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[5],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[5],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(2);
			Instantiate (enemies[5],randomNum.position, transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate (enemies[5],randomNum.position, transform.rotation);
		}
		else if(level == 10)
		{
		// The last wave is one enemy from entry 4.
		totalEnemies = 1;
			Instantiate (enemies[4],randomNum.position, transform.rotation);
		}
	}
	/// <summary>
	/// Turns the beam button back off; the Fire button calls it through Invoke instead of directly.
	/// </summary>
	public void EnableFiring()
	{
		LastBomb = false;
	}
	/// <summary>
	/// Hides the wave banner. OnGUI calls Invoke on every GUI event while the banner shows, so
	/// several calls can be pending, and the first one to run hides it.
	/// </summary>
	public void WaveGui()
	{
		Wave = false ;
	}
	/// <summary>
	/// Ends the mission intro by setting openStart and clearing StyleOn, which stops further Invoke
	/// calls from OnGUI.
	/// </summary>
	public void StyleGui()
	{
	openStart = true ;
	StyleOn = false ;
	}
	public GUISkin guiSkin;
	 public Texture2D bgWin;
	 /// <summary>
	 /// itemMission is the star target for the diamond mode; Update caps playerCollision.star at it
	 /// and ends the level when the cap is reached.
	 /// </summary>
	 public int itemMission;
	 public int monInLv;
	 /// <summary>
	 /// fading is static, so a value set before a scene load stays set after it; Start always sets
	 /// it to true.
	 /// </summary>
	 public static bool fading = false;	
	 /// <summary>
	 /// numLev must match a scene name, because Restart loads the scene by this string. It also
	 /// selects the boss and diamond spawn patterns.
	 /// </summary>
	 public string numLev ;	
	 public bool LastBomb;
	 public static int musicPlay;
	 /// <summary>
	 /// Entries 0 to 5 are instantiated as wave enemies, 9 to 11 as mission and boss enemies, and
	 /// 13 to 20 are scene objects that are switched on and off.
	 /// </summary>
	 public GameObject[] enemies;
	 public GameObject[] CoinItem;
	 string goal;
	 GameObject showmon;
	 GameObject enemy1mon;
	 /// <summary>
	 /// Start time of the 10-second double-speed window in Update; 0 means it has not started yet.
	 /// </summary>
	 float lastShot;
	 /// <summary>
	 /// Wave counter that MonDistant, LevelEnd and LevelBoss raise on each call; OnGUI reads it for
	 /// the banner.
	 /// </summary>
	 int level;
	 int num;
	 object spawnGrid;
	 int timeNow;
	 /// <summary>
	 /// timeEgg is when the last egg bird spawned and timeEggnum is the delay in seconds before
	 /// Update may roll for another.
	 /// </summary>
	 float timeEgg;
	 float timeEggnum;
	 public static int levelInMission;
	/// <summary>
	/// Unity calls OnGUI once or more per frame, once for each GUI event. The PlayerPrefs writes
	/// and Invoke calls below therefore repeat several times a frame while their conditions hold.
	/// </summary>
	public void OnGUI()
	{
	
	GUI.skin = guiSkin ;
	// The high score key is built from levelnext, e.g. levelnext 0 gives "0hgscore". After a win,
	// levelnext becomes setNumLv, and the key changes with it.
	scorelevel1 = PlayerPrefs.GetInt(levelnext+"hgscore",0);
	if(!OpenGUI)
	{
		// The mission intro and wave banners are skipped in the first three boss levels.
		if(numLev != "levelBoss1"&&numLev != "levelBoss2" && numLev != "levelBoss3")
		{
			// Every one of the five modes schedules the same StyleGui call 2 seconds later, which
			// clears StyleOn.
			if(StyleOn)
			{
				if(styleGame == "BossMission")
				Invoke("StyleGui",2);
				if(styleGame == "DistantMission")
				Invoke("StyleGui",2);
				if(styleGame == "DiamonItemMission")
				Invoke("StyleGui",2);
				if(styleGame == "DestroyMission")
				Invoke("StyleGui",2);
				if(styleGame == "WaveMission")	
				Invoke("StyleGui",2);		
			}
			if(Wave)
			{
			
				// Banners exist only for waves 1 to 6; during later waves Wave stays true but
				// nothing is drawn.
				if(level ==1)
				{
				GUI.Box(new Rect(Screen.width/2,Screen.height/2-250,100,50),"WAVE 1");
				Invoke("WaveGui",2);
				}
				else if(level ==2)
				{
				GUI.Box(new Rect(Screen.width/2,Screen.height/2-250,100,50),"WAVE 2");
				Invoke("WaveGui",2);
				}
				else if(level ==3)
				{
				GUI.Box(new Rect(Screen.width/2,Screen.height/2-250,100,50),"WAVE 3");
				Invoke("WaveGui",2);
				}
				else if(level ==4)
				{
				GUI.Box(new Rect(Screen.width/2,Screen.height/2-250,100,50),"WAVE 4");
				Invoke("WaveGui",2);
				}
				else if(level ==5)
				{				
				GUI.Box(new Rect(Screen.width/2,Screen.height/2-250,100,50),"WAVE 5");
				Invoke("WaveGui",2);
				}
				else if(level ==6)
				{
				GUI.Box(new Rect(Screen.width/2,Screen.height/2-250,100,50),"WAVE 6");
				Invoke("WaveGui",2);
				}
			}
		}				
			// The pause button shows only while buttonPause is false. Pressing it opens the pause
			// menu through pausebb, pauses all audio and turns off the beam button.
			if(buttonPause == false && GUI.Button (new Rect (10,10,75,75), PauseM,"pause")) {
				buttonPause = true;
				soundFx.audio.Play();
			pausebb = true;
			LastBomb = false;
				AudioListener.pause = true;
				
			}	
			// The beam button shows once LastBomb is set, as on the older controller (nextLevel).
			if(LastBomb && GUI.Button (new Rect((Screen.width / 2 - 400),(Screen.height / 2 ),50,50),"Fire")) {
				Instantiate(beam, new Vector3(-0.16f,-0.5f,-0.5f), transform.rotation);
				Invoke("EnableFiring",0);
				numLastBomb = 0;
			}
			// The combo label shows only while the gun's static combo counter is above zero.
			if(controlGun.combo > 0)
			GUI.Label(scaledRect(customWidth/2 - 330, customHeight/2 - 310,200,50),"COMBO: :" + controlGun.combo);
			// Example: score 500, money 3 and player health 2 give 500 + 300 + 200 = 1000.
			highsocre = (int)(score + money*100 + playerCollision.health*100) ;
			if(gameOver)
			{	
				// The per-level high score is rewritten only when this run's score is above the
				// stored value for the key.
				if(score > scorelevel1)
				PlayerPrefs.SetInt(levelnext+"hgscore",highsocre);
				PlayerPrefs.SetInt("save1money",money);
				// scoreOut is read only in Awake, so each repeated write stores the same total.
				// For example, a saved 3000 plus this run's 1000 is stored as 4000 on every GUI
				// event, not added again each time.
				PlayerPrefs.SetInt("save1score",scoreOut + highsocre);
				gg = 0;
				// Keeps the pause button hidden on the end screen.
				buttonPause = true;
				GUI.Label(scaledRect(customWidth - 825, customHeight - 640,customWidth,customHeight), bgWin);
				GUI.Label(scaledRect(customWidth/2 +200, customHeight/2 -210,200,50),""+numLev);
				GUI.Label(scaledRect(customWidth/2 +200, customHeight/2 -120,200,50),""+deadEnemy);
				GUI.Label(scaledRect(customWidth/2 +200, customHeight/2 -30,200,50),""+money);
				GUI.Label(scaledRect(customWidth/2 +200, customHeight/2 +45,400,50),""+highsocre);
				if(isWin)
				{
				GUI.Label(scaledRect(customWidth - 820, customHeight - 600, 512,256), Win);
					// The game is slowed almost to a stop with a tiny time scale instead of 0; the
					// MainLevel button restores 1 before it leaves.
					Time.timeScale  = 0.0001f ;
					
					// Maps the level just won to the unlock flag of the next level. Levels 1 to 9
					// unlock level 2 to 10. Levels 10, 20 and 30 also unlock the next mission
					// group: for example, 10 sets level2_1 and M2. Level 12 unlocks level2_3.
					levelnext = setNumLv;
					if(levelnext == 1)
					{
					PlayerPrefsX.SetBool("level2Enabled", true);
					}
					if(levelnext == 2)
					{
					PlayerPrefsX.SetBool("level3Enabled", true);
					}
					if(levelnext == 3)
					{
					PlayerPrefsX.SetBool("level4Enabled", true);
					}
					if(levelnext == 4)
					{
					PlayerPrefsX.SetBool("level5Enabled", true);
					}
					if(levelnext == 5)
					{
					PlayerPrefsX.SetBool("level6Enabled", true);
					}
					if(levelnext == 6)
					{
					PlayerPrefsX.SetBool("level7Enabled", true);
					}
					if(levelnext == 7)
					{
					PlayerPrefsX.SetBool("level8Enabled", true);
					}
					if(levelnext == 8)
					{
					PlayerPrefsX.SetBool("level9Enabled", true);
					}
					if(levelnext == 9)
					{
					PlayerPrefsX.SetBool("level10Enabled", true);
					}
					if(levelnext == 10)
					{
					PlayerPrefsX.SetBool("level2_1Enabled", true);
					PlayerPrefsX.SetBool("M2Enabled", true);
					}
					if(levelnext == 11)
					{
					PlayerPrefsX.SetBool("level2_2Enabled", true);
					}
					if(levelnext == 12)
					{
					PlayerPrefsX.SetBool("level2_3Enabled", true);
					}
					if(levelnext == 13)
					{
					PlayerPrefsX.SetBool("level2_4Enabled", true);
					}
					if(levelnext == 14)
					{
					PlayerPrefsX.SetBool("level2_5Enabled", true);
					}
					if(levelnext == 15)
					{
					PlayerPrefsX.SetBool("level2_6Enabled", true);
					}
					if(levelnext == 16)
					{
					PlayerPrefsX.SetBool("level2_7Enabled", true);
					}
					if(levelnext == 17)
					{
					PlayerPrefsX.SetBool("level2_8Enabled", true);
					}
					if(levelnext == 18)
					{
					PlayerPrefsX.SetBool("level2_9Enabled", true);
					}
					if(levelnext == 19)
					{
					PlayerPrefsX.SetBool("level2_10Enabled", true);
					}
					if(levelnext == 20)
					{
					PlayerPrefsX.SetBool("level3_1Enabled", true);
					PlayerPrefsX.SetBool("M3Enabled", true);
					}
					if(levelnext == 21)
					{
					PlayerPrefsX.SetBool("level3_2Enabled", true);
					}
					if(levelnext == 22)
					{
					PlayerPrefsX.SetBool("level3_3Enabled", true);
					}
					if(levelnext == 23)
					{
					PlayerPrefsX.SetBool("level3_4Enabled", true);
					}
					if(levelnext == 24)
					{
					PlayerPrefsX.SetBool("level3_5Enabled", true);
					}
					if(levelnext == 25)
					{
					PlayerPrefsX.SetBool("level3_6Enabled", true);
					}
					if(levelnext == 26)
					{
					PlayerPrefsX.SetBool("level3_7Enabled", true);
					}
					if(levelnext == 27)
					{
					PlayerPrefsX.SetBool("level3_8Enabled", true);
					}
					if(levelnext == 28)
					{
					PlayerPrefsX.SetBool("level3_9Enabled", true);
					}
					if(levelnext == 29)
					{
					PlayerPrefsX.SetBool("level3_10Enabled", true);
					}
					if(levelnext == 30)
					{
					PlayerPrefsX.SetBool("level4_1Enabled", true);
					PlayerPrefsX.SetBool("M4Enabled", true);
					}
					if(levelnext == 31)
					{
					PlayerPrefsX.SetBool("level4_2Enabled", true);
					}
					if(levelnext == 32)
					{
					PlayerPrefsX.SetBool("level4_3Enabled", true);
					}					
					if(levelnext == 33)
					{
					PlayerPrefsX.SetBool("level4_4Enabled", true);
					}
					if(levelnext == 34)
					{
					PlayerPrefsX.SetBool("level4_5Enabled", true);
					}					
					if(levelnext == 35)
					{
					PlayerPrefsX.SetBool("level4_6Enabled", true);
					}
					if(levelnext == 36)
					{
					PlayerPrefsX.SetBool("level4_7Enabled", true);
					}
					if(levelnext == 37)
					{
					PlayerPrefsX.SetBool("level4_8Enabled", true);
					}
					if(levelnext == 38)
					{
					PlayerPrefsX.SetBool("level4_9Enabled", true);
					}
					if(levelnext == 39)
					{
					PlayerPrefsX.SetBool("level4_10Enabled", true);
					}
					if (GUI.Button (scaledRect(customWidth/2 +145 , customHeight/2 + 150 , 213 , 66) , MainLevel,"pause")) {
						Object.Instantiate(fadeIn,transform.position,transform.rotation);
						Time.timeScale  = 1 ;
						Application.LoadLevel("MainLevel");
					}
					if (GUI.Button (scaledRect(customWidth/2 - 20 , customHeight/2 + 150 , 213 , 66) , Next,"pause")) 
					{
						// Loads the scene at build index 2 + setNumLv, e.g. level 5 loads index 7.
						Application.LoadLevel(2+setNumLv);
					}
				}
				else if(!isWin)
				{
				// The lose screen offers only the main menu and a restart of the same scene.
				GUI.Label(scaledRect(customWidth - 800, customHeight - 600, 512,256), lose);
					Time.timeScale  = 0.0001f ;
					if (GUI.Button (scaledRect(customWidth/2 +145 , customHeight/2 + 150 , 213 , 66) , MainLevel,"pause")) {
						Object.Instantiate(fadeIn,transform.position,transform.rotation);
						Time.timeScale  = 1 ;
						Application.LoadLevel("MainLevel");
						Object.Destroy(gameObject);
					}
					if (GUI.Button (scaledRect(customWidth/2 - 20, customHeight/2 + 150 , 213 , 66) , Restart,"pause")) 
					{
						// Reloads the current level by its scene name, numLev.
						Application.LoadLevel(numLev);
					}
					
				}
			}
			// While the pause menu is open, time is held near zero on every GUI event. Each of the
			// three buttons plays the click sound first.
			if(pausebb)
			{
			Time.timeScale  = 0.0001f ;
			GUI.Box(scaledRect(customWidth/2 - 150, customHeight/2-280,300,90),Pause,"pause");
				if (GUI.Button (scaledRect(customWidth/2 - 111, customHeight/2+100,223,74) , MainLevel,"pause")) {
					soundFx.audio.Play();
					Object.Instantiate(fadeIn,new Vector3(0,0,1),transform.rotation);
					Time.timeScale  = 1 ;
					AudioListener.pause = false;
					Application.LoadLevel("mainlevel");
					Object.Destroy(gameObject);
				}
				// fading is static, so setting it here carries into the reloaded scene and holds
				// Update's mission logic back until it is cleared again.
				if (GUI.Button (scaledRect(customWidth/2 - 111, customHeight/2,223,74) , Restart,"pause")) {
									soundFx.audio.Play();
					timeNow = 0 ;
					fading = true;
						Time.timeScale  = 1 ;
						AudioListener.pause = false;
							Application.LoadLevel(numLev);
							Object.Destroy(gameObject);
				}
				// Resume undoes what the pause button did: it shows the pause button again, closes
				// the menu, unpauses audio and restores normal time.
				if (GUI.Button (scaledRect(customWidth/2 - 111, customHeight/2-100,223,74) , Resume,"pause")) {
				soundFx.audio.Play();
				buttonPause = false;
						pausebb = false;
						AudioListener.pause = false;
							Time.timeScale  = 1;
				}	
				}
	}
	
}
public IEnumerator Main () {
        yield return new WaitForFixedUpdate ();
    }
}
