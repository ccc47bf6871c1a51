/*
 * Each frame, tests every touch against the test GUITexture. It loads scene "level2" while a touch
 * that has not ended is over it, but only if the "gameplay" scene can be loaded.
 */
using System;
using UnityEngine;
[Serializable]
public class Level2 : MonoBehaviour
{

    private bool JoyHitTest;

    public GUITexture test;

    public virtual void Update()
    {
        Touch[] touches = Input.touches;
        for (int index = 0; index < touches.Length; index++)
        {
            JoyHitTest = test.HitTest(touches[index].position);
            if (touches[index].phase != TouchPhase.Ended && JoyHitTest && UnityEngine.Application.CanStreamedLevelBeLoaded("gameplay"))
            {
                UnityEngine.Application.LoadLevel("level2");
            }
        }
    }

    public virtual void Main()
    {
    }
}
