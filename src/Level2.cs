using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class Level2 : MonoBehaviour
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
            // Loads level2 only while the gameplay scene can be loaded, for any touch on the
            // texture that is not in its Ended phase.
            if ((((i[a].phase != TouchPhase.Ended) && RuntimeServices.ToBool(JoyHitTest)) && UnityEngine.Application.CanStreamedLevelBeLoaded("gameplay")))
            {
                UnityEngine.Application.LoadLevel("level2");
            }
        }
    }

    public virtual void Main()
    {
    }
}
