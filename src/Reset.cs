using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class Reset : MonoBehaviour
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
            // Any touch on the texture that is not ending wipes every saved PlayerPrefs key,
            // including map unlocks. This repeats every frame while the touch is held.
            if (((i[a].phase != TouchPhase.Ended) && RuntimeServices.ToBool(JoyHitTest)))
            {
                PlayerPrefs.DeleteAll();
            }
        }
    }

    public virtual void Main()
    {
    }
}
