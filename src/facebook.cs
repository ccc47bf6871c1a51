using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class facebook : MonoBehaviour
{

    private object JoyHitTest;

    public GUITexture touchFB;

    public GameObject soundFx;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        Touch uaa;
        int a = 0;
        Touch[] i = Input.touches;
        for (int t = i.Length; (a < t); a++)
        {
            JoyHitTest = touchFB.HitTest(i[a].position);
            if (((i[a].phase != TouchPhase.Ended) && RuntimeServices.ToBool(JoyHitTest)))
            {
                // Tints the texture while it is touched and restores grey otherwise. With several
                // touches, the last touch processed decides the colour.
                guiTexture.color = new Color(0.1f, 0f, 0.5f, 0.6f);
            }
            else
            {
                guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1f);
            }
            // Only the touch's first frame opens the page, however long it is held.
            if (((i[a].phase == TouchPhase.Began) && RuntimeServices.ToBool(JoyHitTest)))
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
