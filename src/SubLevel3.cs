/*
 * Level-select screen whose buttons appear by levelReached thresholds: Level1-1 at 0 or more, then
 * Level1-2, Level1-3 and Level1-4 from 2, 3 and 4. With levelReached at 3, for example, three
 * buttons show. Each button sits over a label that draws its icon in the same rect. The first
 * three buttons add 1, 2 or 3 to numlv, which is written to "setlv" on every pass.
 */
using UnityEngine;

[System.Serializable]
public class SubLevel3 : MonoBehaviour {
	public bool showMenu; 

public static int numlevel;
public Texture2D levelLocked;
public Texture2D level1Unlocked;
public Texture2D level2Unlocked;
public Texture2D level3Unlocked;
public int levelReached;
public int levelReach;
public int numlv;

public virtual void OnGUI() {
	
	GUI.Box(new Rect(Screen.width - 1024, Screen.height - 768,1024, 768),"Loader Menu");

if (levelReached>=0)
        {
            GUI.Label(new Rect(100, 150, 80, 100), level1Unlocked); //level 1
            if (GUI.Button(new Rect(100, 150, 80, 100), "Level1-1")) {
            	numlv+=1;	
				Application.LoadLevel("Level1-1");
				}           
			if (levelReached >=2)
			{
            	GUI.Label(new Rect(200, 150, 80, 100),level1Unlocked); // 2
            	if (GUI.Button(new Rect(200, 150, 80, 100), "Level1-2")){
            		numlv+=2;
					Application.LoadLevel("Level1-2");}
            }
            if (levelReached >=3)
			{
            	GUI.Label(new Rect(300, 150, 80, 100), level2Unlocked); // 3
            	if (GUI.Button(new Rect(300, 150, 80, 100), "Level1-3")){
					numlv+=3;
            		Application.LoadLevel("Level1-3");
            	}
            }
        }
            // This sits outside the >=0 block, which changes nothing because reaching 4 implies 0
            // or more. While it shows, it writes 3 under "lv" on every pass.
            if (levelReached >=4)
			{
				GUI.Label(new Rect(400, 150, 80, 100), level3Unlocked);
				PlayerPrefs.SetInt("lv",3);
				if (GUI.Button(new Rect(400, 150, 80, 100),"Level1-4"))
					Application.LoadLevel("Level1-4");
	
			}
			PlayerPrefs.SetInt("setlv",numlv);
	}
	 public virtual void Awake () {

	 }

public virtual void Start () {
	}
	public virtual void Update(){}
/// <summary>
/// Fills levelReached from the stored "SavedLevel" value, which the thresholds in OnGUI compare
/// against.
/// </summary>
public virtual void Main () {
	levelReached = PlayerPrefs.GetInt("SavedLevel");
}
}
