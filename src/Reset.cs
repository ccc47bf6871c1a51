/*
 * Deletes every saved PlayerPrefs key while a touch that has not ended lies over the test
 * GUITexture. Holding the touch repeats the deletion every frame.
 */
using System;
using UnityEngine;
[Serializable]
public class Reset : MonoBehaviour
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
                PlayerPrefs.DeleteAll();
            }
        }
    }

    public virtual void Main()
    {
    }
}
