/*
 * Tints this object's GUITexture while a touch that has not ended is over touchFB. On a touch's
 * first frame over touchFB, it plays a sound and opens a web page.
 */
using System;
using UnityEngine;
[Serializable]
public class facebook : MonoBehaviour
{

    private bool JoyHitTest;

    public GUITexture touchFB;

    public GameObject soundFx;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        Touch[] touches = Input.touches;
        for (int index = 0; index < touches.Length; index++)
        {
            JoyHitTest = touchFB.HitTest(touches[index].position);
            if (touches[index].phase != TouchPhase.Ended && JoyHitTest)
            {
                // The colour is set again for each touch, so when several touches are down, the
                // last one in the array decides the tint. With no touches, the colour keeps its
                // last value.
                guiTexture.color = new Color(0.1f, 0f, 0.5f, 0.6f);
            }
            else
            {
                guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1f);
            }
            // Only the touch's first frame opens the page, however long it is held.
            if (touches[index].phase == TouchPhase.Began && JoyHitTest)
            {
                soundFx.audio.Play();
                UnityEngine.Application.OpenURL("http://facebook.com/sample.studio");
            }
        }
    }

    public virtual void Main()
    {
    }

}
