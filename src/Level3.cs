/*
 * On wake, sets GameController.levelInMission to 5 and clears numLevel1. Once levelInMission is
 * above 2, a texture button appears that saves shop.myMoneytatol under "save1money" and loads
 * "Map2", provided "gameplay" can be loaded.
 */
using System;
using UnityEngine;
[Serializable]
public class Level3 : MonoBehaviour
{

    public GUITexture test;

    public Texture2D ww;

    [NonSerialized]
    public static int numLevel1;

    public bool level2;

    public virtual void Awake()
    {
        GameController.levelInMission = 5;
        numLevel1 = 0;
    }

    public virtual void Update()
    {

        if (GameController.levelInMission > 2)
        {
            level2 = true;
        }
    }

    public virtual void OnGUI()
    {
        if (level2 && GUI.Button(new Rect(200f, 100f, 50f, 50f), ww) && UnityEngine.Application.CanStreamedLevelBeLoaded("gameplay"))
        {
            PlayerPrefs.SetInt("save1money", shop.myMoneytatol);
            UnityEngine.Application.LoadLevel("Map2");
        }
    }

    public virtual void Main()
    {
        
    }
}
