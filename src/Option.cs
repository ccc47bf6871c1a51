using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class Option : MonoBehaviour
{

    private object JoyHitTest;

    public GUITexture test;

    public virtual void Update()
    {

        Touch uaa;
        int a = 0;
        Touch[] i = Input.touches;
        for (int t = i.Length; (a < t); a++)
        {
            JoyHitTest = test.HitTest(i[a].position);
            // Any touch on the texture that is not in its Ended phase loads the option scene at
            // once.
            if (((i[a].phase != TouchPhase.Ended) && RuntimeServices.ToBool(JoyHitTest)))
            {
                UnityEngine.Application.LoadLevel("option");
            }
        }
    }

    public virtual void Main()
    {
    }
}
