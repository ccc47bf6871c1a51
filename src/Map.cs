/*
 * Shows an unscaled 100-pixel texture button at (350, 200) that loads the "gameplay" scene when
 * clicked.
 */
using System;
using UnityEngine;
[Serializable]
public class Map : MonoBehaviour
{

    public Texture2D icon;

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        if (GUI.Button(new Rect(350f, 200f, 100f, 100f), icon))
        {
            UnityEngine.Application.LoadLevel("gameplay");
        }
    }

    public virtual void Main()
    {
    }
}
