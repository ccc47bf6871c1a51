/*
 * Declares inspector-assigned GUITextures, a private spawnGrid and 1024 by 768 reference sizes.
 * Awake is the only method here with a body.
 */
using System;
using UnityEngine;
[Serializable]
public class LoadLevel1 : MonoBehaviour
{

    private UnityScript.Lang.Array spawnGrid;

    public GUITexture[] level;

    [NonSerialized]
    public static float customWidth = 1024f;

    [NonSerialized]
    public static float customHeight = 768f;

    public virtual void Awake()
    {
        // Creates an empty UnityScript array on wake.
        spawnGrid = new UnityScript.Lang.Array();
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
