using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class LoadLevel1 : MonoBehaviour
{

    private object spawnGrid;

    public GUITexture[] level;

    [NonSerialized]
    public static float customWidth = 1024f;

    [NonSerialized]
    public static float customHeight = 768f;

    public virtual void Awake()
    {
        // Creates an empty UnityScript array on wake. It is held as object, so any use needs a
        // cast.
        spawnGrid = new UnityScript.Lang.Array();
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
