/*
 * Shows the saved total score. Awake writes the static totals into PlayerPrefs; Start copies the
 * current money and score from GameController and loads the totals, and OnGUI draws the total
 * score label each GUI pass, then calls Shop.
 */
using UnityEngine;

[System.Serializable]
public class shop : MonoBehaviour{
   	static public int myMoney;
   	static public int myScore;
   	public GUISkin guiSkin;	
   	static public int myScoretatol;
   	static public int myMoneytatol;
     

  public virtual void  Awake (){
    PlayerPrefs.SetInt ("save1level",myScoretatol);
    PlayerPrefs.SetInt ("save1level",myMoneytatol);
  }
  
  public virtual void Start (){
    myMoney = GameController.money;
    // GetInt returns the current static value when the key has not been saved.
    myMoneytatol = PlayerPrefs.GetInt("save1money",myMoneytatol);
    myScore = GameController.scoreOut;
    myScoretatol = PlayerPrefs.GetInt ("save1score",myScoretatol);
  }

  
  public virtual void OnGUI (){
  GUI.skin = guiSkin;
  	GUI.Label(new Rect(Screen.width / 2 - 100,0, 1000, 100),"TatolScore :  "+myScoretatol);
    Shop ();
  }
  
 public virtual void Shop (){
  }

}
