using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class back : MonoBehaviour
{

    private object JoyHitTest;

    public GUITexture test;

    public GameObject soundFx;

    public virtual void Update()
    {
        Touch uaa;
        int a = 0;
        Touch[] i = Input.touches;
        for (int t = i.Length; (a < t); a++)
        {
            JoyHitTest = test.HitTest(i[a].position);
            // This fires for any touch phase except Ended, so the click plays and the menu scene
            // loads on the first frame a finger lands on the texture.
            if (((i[a].phase != TouchPhase.Ended) && RuntimeServices.ToBool(JoyHitTest)))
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
