/*
 * Plays the soundFx audio and loads the "menu" scene when any touch that has not ended lies over
 * the test GUITexture. Touches are checked one by one in Update.
 */
using System;
using UnityEngine;
[Serializable]
public class back : MonoBehaviour
{

    private bool JoyHitTest;

    public GUITexture test;

    public GameObject soundFx;

    public virtual void Update()
    {
        Touch[] touches = Input.touches;
        for (int index = 0; index < touches.Length; index++)
        {
            JoyHitTest = test.HitTest(touches[index].position);
            if (touches[index].phase != TouchPhase.Ended && JoyHitTest)
            {
                soundFx.audio.Play();
                UnityEngine.Application.LoadLevel("menu");
            }
        }
    }

    public virtual void Main()
    {
    }
}
