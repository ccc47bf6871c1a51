/*
 * Loads the "option" scene whenever any touch that is not in its Ended phase lies over the test
 * GUITexture. Each touch is checked separately every frame.
 */
using System;
using UnityEngine;
[Serializable]
public class Option : MonoBehaviour
{

    private bool JoyHitTest;

    public GUITexture test;

    public virtual void Update()
    {

        Touch[] touches = Input.touches;
        for (int index = 0; index < touches.Length; index++)
        {
            JoyHitTest = test.HitTest(touches[index].position);
            if (touches[index].phase != TouchPhase.Ended && JoyHitTest)
            {
                UnityEngine.Application.LoadLevel("option");
            }
        }
    }

    public virtual void Main()
    {
    }
}
