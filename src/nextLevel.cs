/*
 * Runs one mission of play. Awake resets the shared GameController counters and loads the saved
 * score and money. Update drives item and coin drops, starts waves through LevelEnd whenever
 * totalEnemies is 0 to 3, and checks for completion. Meeting both the star target and the kill
 * target passes one level and saves money and score; two passes set the win. OnGUI draws the HUD
 * and the end screens, and any restart reloads the scene, which reruns Awake.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class nextLevel : MonoBehaviour
{
	/// <summary>
	/// Counts passed levels and is raised only by Pass. At 1, LevelEnd switches to its fixed
	/// four-enemy group; at 2, Update declares the win.
	/// </summary>
	[System.NonSerialized]
	public static int levelInMission= 0;
	// The counts are GameController's: the enemies, items, bosses and the player write those.
	public static int deadEnemy { get { return GameController.deadEnemy; } set { GameController.deadEnemy = value; } }
	public static int score { get { return GameController.score; } set { GameController.score = value; } }
	[System.NonSerialized]
	public static int endscore;
	public static bool gameOver { get { return GameController.gameOver; } set { GameController.gameOver = value; } }
	public static bool isWin { get { return GameController.isWin; } set { GameController.isWin = value; } }
	public static int money { get { return GameController.money; } set { GameController.money = value; } }
	public static int numLastBomb { get { return GameController.numLastBomb; } set { GameController.numLastBomb = value; } }
	public static int totalEnemies { get { return GameController.totalEnemies; } set { GameController.totalEnemies = value; } }
	/// <summary>
	/// Kill target for a level; Update clamps deadEnemy to it, so the HUD never shows more kills
	/// than the target.
	/// </summary>
	public int killenemy;
	/// <summary>
	/// Spawn x for enemies, redrawn in [-0.9, 0.9] every frame; LevelEnd reads it after each wait,
	/// so each spawn gets the latest frame's value.
	/// </summary>
	public float randomNum;
	public GameObject ammoBombItem;
	public GameObject ammoNorItem;
	public GameObject beam;
	public GameObject player;
	public GUISkin guiSkin;
	public Texture2D bgWin;
	public int itemMission;
	public int monInLv;
	
	public string numLev; 
 	/// <summary>
 	/// LevelEnd increments this before choosing a wave, so a value of 0 leads to wave 1.
 	/// </summary>
 	private int level = 0;
 	/// <summary>
 	/// Starts at 2, so the completion block can run at most twice per scene load, even if its
 	/// conditions still hold on later frames.
 	/// </summary>
 	private int num = 2;
 	public bool LastBomb = false;
 	public GameObject[] enemies;
 	public GameObject[] CoinItem;
 	private object spawnGrid;
 	private int timeNow = 0;
	
	
	[System.NonSerialized]
	public static float customWidth = 1024;
	[System.NonSerialized]
	public static float customHeight = 768;
	
		//awake for sets the parameter before initializing the script
		public void Awake ()
		{ 
		// Reloading the scene reruns Awake, and this undoes the 0.01 time scale that OnGUI sets
		// once the game is over.
		Time.timeScale = 1.0f;
		timeNow = 0;
		
		//check
		totalEnemies = 0;
		levelInMission = 0;
		LastBomb = false;
		gameOver = false;
		isWin = false;
		deadEnemy = 0;
		numLastBomb = 0;
		
		//wallet
		score =  PlayerPrefs.GetInt("save1score", 0);
		// Both values come from the save1 keys written by the completion block and the Next
		// button; money falls back to shop.myMoneytatol when nothing is saved.
		money =  PlayerPrefs.GetInt("save1money", shop.myMoneytatol);
		
		StartCoroutine(Coin());
		num = 2;
		
		}
		
		//spawn item
		public void ItemDrop ()
		{
		// With int bounds, Random.Range excludes the upper bound, so each item drops with a
		// one-in-two chance, independently of the other.
		if(Random.Range(0,2) == 0)
		{
		Instantiate(ammoBombItem, new Vector3( Random.Range(0.5f,0.5f), 0, -9), transform.rotation);
		}
		
		if(Random.Range(0,2) == 0)
		{
		Instantiate(ammoNorItem, new Vector3( Random.Range(0.5f,0.5f), 0, -9), transform.rotation);
		}
		}
		
		
		public void Start ()
		{
		}
		
		
		public void Pass ()
		{
	 	
	 	levelInMission = levelInMission + 1;
	 	
		}
		
		
		
		//spawn coin
		public IEnumerator Coin ()
		{
		// Spawns a coin at once, then one every 20 seconds, at a random x in [-0.3, 0.3] and z -8.
		// It needs at least three CoinItem entries and never ends on its own.
		while(true)
		{
				int randomCoin = Random.Range(0,3);
				float random = Random.Range(-0.3f,0.3f);
				Instantiate(CoinItem[randomCoin], new Vector3(random, 0, -8), transform.rotation);
				yield return new WaitForSeconds(20.0f);
	
			}
		}
		
		
	 	public void Update ()
	 	{
	 	    
	 	    //random spawn item
	 	    if(Random.Range( 0, 1000) == 315)
	 	    {
	 	    // Random.Range(0, 1000) yields 0 to 999, so a drop is attempted on about one frame in
	 	    // a thousand.
	 	    ItemDrop();
	 	    }
		 	
		 	
		 	//random for spawn enemy position x
	 		randomNum = Random.Range(-0.9f, 0.9f); 
	 	   
	 	   //add calculate time
          	timeNow++;
	 	  	
		 	//check numLastBomb ammo last bomb
		 	if(numLastBomb >= 20)
		 		LastBomb = true;
		 	
		 	//line if you want to set some numtotal enemy
		 	if(deadEnemy >= killenemy)
		 	{
		 		deadEnemy = killenemy;
		 	}
		 	
		 	//check star in mission
		 	if(playerCollision.star >= itemMission)
		 	{
		 	playerCollision.star = itemMission;
		 	}
		 	
		 	// Update starts LevelEnd on every frame the count is 0 to 3. Each wave branch sets
		 	// totalEnemies above 3 before its first wait, so normally only one run starts, but the
		 	// wrap branch leaves the count alone and lets the next frame start another.
		 	if(totalEnemies >= 0 && totalEnemies <=3)
		 	{
		 		//spawn next level enemy
		 		StartCoroutine(LevelEnd());
		 	}
		 	
		 	//You complete level
		 	if(playerCollision.star >= itemMission && deadEnemy >= killenemy && num >= 1)
		 	{
		 		
		 		PlayerPrefs.SetInt("save1money", money);
		 		PlayerPrefs.SetInt("save1score", score);	
				
				// Resetting level makes the next LevelEnd run wave 1 again; kills and stars count
				// anew for the mission's next level.
				level = 0;
				deadEnemy = 0;
				playerCollision.star = 0;
				Pass();
				// The second completion raises levelInMission to 2, which the win check below
				// turns into isWin in this same frame.
				num -= 1;
		 	}
		 	
		 	//check win condition
		 	if(levelInMission >= 2)
		 	{
		 	isWin = true;
		 	gameOver = true;
		 	}
		}
		
	 	//spawn next level
	 	public IEnumerator LevelEnd ()
		{
		

		
		//set wave 5 for dog
		if(levelInMission == 1)
		{
	 	
		// For the mission's second level this branch replaces the numbered waves: it spawns four
		// enemies[2] one second apart and leaves level untouched.
		totalEnemies = 4;
		
	 	yield return new WaitForSeconds(1);
	 	Instantiate(enemies[2], new Vector3(randomNum, 0, -10), transform.rotation);
	 	yield return new WaitForSeconds(1);
	 	Instantiate(enemies[2], new Vector3(randomNum, 0, -10), transform.rotation);
	 	yield return new WaitForSeconds(1);
	 	Instantiate(enemies[2], new Vector3(randomNum, 0, -10), transform.rotation);
	 	yield return new WaitForSeconds(1);
	 	Instantiate(enemies[2], new Vector3(randomNum, 0, -10), transform.rotation);
		yield break;
		
		}
		
	 	
	 	
	 	// Each wave's count matches its spawns: 8 for wave 1, 6 for wave 2 and 12 for wave 3.
	 	level=level+1;
	 	//wave1
	 	if (level == 1)
	 	{
	 	
	 		
	 	totalEnemies = 8;
	 	
	 	yield return new WaitForSeconds(1);
	 	Instantiate(enemies[0], new Vector3(randomNum, 0, -10), transform.rotation);
	 
	 	yield return new WaitForSeconds(3);
	 	Instantiate(enemies[0], new Vector3(randomNum, 0, -10), transform.rotation);
	 	yield return new WaitForSeconds(4);
	 	Instantiate(enemies[0], new Vector3(randomNum, 0, -10), transform.rotation);

	 	yield return new WaitForSeconds(5);
	 	Instantiate(enemies[0], new Vector3(randomNum, 0, -10), transform.rotation);
	 	yield return new WaitForSeconds(1);
	 	Instantiate(enemies[0], new Vector3(randomNum, 0, -10), transform.rotation);

	 	yield return new WaitForSeconds(3);
	 	Instantiate(enemies[4], new Vector3(randomNum, 0, -10), transform.rotation);
	 	yield return new WaitForSeconds(4);
	 	Instantiate(enemies[5], new Vector3(randomNum, 0, -10), transform.rotation);
	 	
	 	yield return new WaitForSeconds(5);
	 	Instantiate(enemies[3], new Vector3(randomNum, 0, -10), transform.rotation);
		
		
		}
		
		//wave2
		else if (level == 2)
	 	{
	 	

		totalEnemies = 6;
		
		yield return new WaitForSeconds(5);
	 	Instantiate(enemies[5], new Vector3(randomNum, 0, -10), transform.rotation);
	 
		yield return new WaitForSeconds(5);
		Instantiate(enemies[5], new Vector3(randomNum, 0, -10), transform.rotation);	
		
		yield return new WaitForSeconds(5);
	 	Instantiate(enemies[1], new Vector3(randomNum, 0, -10), transform.rotation);
	 	
	 	yield return new WaitForSeconds(5);
	 	Instantiate(enemies[2], new Vector3(randomNum, 0, -10), transform.rotation);
	 
		yield return new WaitForSeconds(5);
		Instantiate(enemies[6], new Vector3(randomNum, 0, -10), transform.rotation);	
		
		yield return new WaitForSeconds(5);
	 	Instantiate(enemies[1], new Vector3(randomNum, 0, -10), transform.rotation);

		}
		
		//wave3
		else if (level == 3)
	 	{
	 	
	 	// Wave 3 waits 2 seconds, then six times 5 and five times 6 seconds, so its last spawn
	 	// comes 62 seconds after the wave starts.
	 	totalEnemies = 12;
	 	yield return new WaitForSeconds(2);
	 	Instantiate(enemies[6], new Vector3(randomNum, 0, -10), transform.rotation);
	 
		yield return new WaitForSeconds(5);
		Instantiate(enemies[6], new Vector3(randomNum, 0, -10), transform.rotation);	
		
		yield return new WaitForSeconds(5);
	 	Instantiate(enemies[3], new Vector3(randomNum, 0, -10), transform.rotation);
	 	
	 	yield return new WaitForSeconds(5);
	 	Instantiate(enemies[1], new Vector3(randomNum, 0, -10), transform.rotation);
		
		yield return new WaitForSeconds(5);
	 	Instantiate(enemies[2], new Vector3(randomNum, 0, -10), transform.rotation);
	 
		yield return new WaitForSeconds(5);
		Instantiate(enemies[1], new Vector3(randomNum, 0, -10), transform.rotation);
		
		yield return new WaitForSeconds(5);
	 	Instantiate(enemies[6], new Vector3(randomNum, 0, -10), transform.rotation);
		
		
		yield return new WaitForSeconds(6);
	 	Instantiate(enemies[6], new Vector3(randomNum, 0, -10), transform.rotation);
	 
		yield return new WaitForSeconds(6);
		Instantiate(enemies[3], new Vector3(randomNum, 0, -10), transform.rotation);
		
		yield return new WaitForSeconds(6);
	 	Instantiate(enemies[1], new Vector3(randomNum, 0, -10), transform.rotation);
		
		yield return new WaitForSeconds(6);
	 	Instantiate(enemies[2], new Vector3(randomNum, 0, -10), transform.rotation);
	 
		yield return new WaitForSeconds(6);
		Instantiate(enemies[1], new Vector3(randomNum, 0, -10), transform.rotation);
		
		}
		
		else if(level > 3)
	 	{
	 	// After wave 3 the counter wraps at once, so the next call runs wave 2.
	 	level = 1;
	 	yield return new WaitForSeconds(1);
		}
	
		}
		
   public void EnableFiring ()
 {              //functions to set LastBomb to false
   LastBomb = false;
 }
 
 /// <summary>
 /// Unity may call OnGUI several times a frame, so the button checks and the time-scale change
 /// below repeat on each call.
 /// </summary>
 public void OnGUI ()
 {
    
    //skin GUI
    GUI.skin = guiSkin;
    GUI.Label(new Rect(Screen.width / 2 - 450,  Screen.height / 2 -300,50,30),"HP:" + playerCollision.health,"my");
	GUI.Label(new Rect(Screen.width / 2 - 400,  Screen.height / 2 + 100,80,30),"BOMB :" + playerCollision.ammoBombgun);
	GUI.Label(new Rect(Screen.width / 2 - 350, Screen.height/2 -300 , 200, 50 ),"STAR :" + playerCollision.star + "/" + itemMission);
	GUI.Label(new Rect(Screen.width / 2 - 150, 0, 400, 50 ),"SCORE :  " + score);
	GUI.Label(new Rect(Screen.width / 2 + 350, Screen.height / 2 - 230, 100, 50),"KILL :  " + deadEnemy + "/"+ killenemy);
	GUI.Label(new Rect(Screen.width / 2 + 50, 0, 400, 100),"MONEY :  " + money );
	
	
 	//displayed as a GUI BUTTON when firing ability is enabled
 	if(LastBomb)
 	{
            if(GUI.Button (new Rect((Screen.width / 2 - 400),(Screen.height / 2 ),50,50),"Fire"))
            {
                // The beam spawns at a fixed point wherever the player is. EnableFiring, invoked
                // with no delay, clears LastBomb, and numLastBomb restarts at 0, so the button
                // returns only once numLastBomb reaches 20 again.
                Instantiate(beam, new Vector3(-0.16f,-0.5f,-0.5f), transform.rotation);
                LastBomb = true;
                Invoke("EnableFiring",0);
                numLastBomb = 0;

            }
 	}		
 	
    if(gameOver == true)
    {
    	// Slows play to one hundredth speed behind the result panel instead of stopping it.
    	Time.timeScale = 0.01f;
	 	if(isWin)
	 	{
	 	
	 	GUI.DrawTexture(new Rect(Screen.width / 2 -150 , Screen.height / 2 -100, 300, 300), bgWin); 
	 	GUI.Label(new Rect((Screen.width / 2), 150, 150, 100 ),"Win!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
	 		
	 		
	 	if(GUI.Button(new Rect(445,300,150,50), "Next"))
	 	{
	 	

			PlayerPrefs.SetInt("save1money", money);
			PlayerPrefs.SetInt("save1score", score);
			PlayerPrefs.SetInt("SavedLevel" , 1);
			Debug.Log("SavedLevel = 1");
			Application.LoadLevel("MainLevel");
	 		
	 		
	 	}
		}
		
		else if(isWin == false)
		{
			GUI.Label(new Rect((Screen.width / 2), 150, 150, 100 ),"Fail!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
			GUI.DrawTexture(new Rect(Screen.width / 2 -150 , Screen.height / 2 -100, 300, 300), bgWin); 
			
	 	
	 	
	 	// Leaving after a failure writes nothing, so the saves from the last completed level
	 	// remain.
	 	if(GUI.Button(new Rect(445,300,150,50), "Main Level"))
	 	{
	 		Application.LoadLevel("MainLevel");
	 	}
	 	
	 	
		}
    // Restart shows on both the win and fail screens and reloads the scene named numLev, whose
    // Awake reads the saved score and money again.
    if(GUI.Button(new Rect(445,250,150,50), "Restart"))
    {

	 		timeNow = 0;
    		Application.LoadLevel(numLev);
    		

	}
	}
}

          public void lvUnlock ()
		 {
		 }
	}
