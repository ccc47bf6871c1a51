/*
 * Draws one skinned back button, laid out for an 800 by 480 reference screen and scaled to the
 * real one, that plays a sound and loads the "title" scene.
 */
using System;
using UnityEngine;
[Serializable]
public class backtitle : MonoBehaviour
{

    public GameObject soundFx;

    public GUISkin customSkin;

    [NonSerialized]
    public static float customWidth = 800f;

    [NonSerialized]
    public static float customHeight = 480f;

    public static Rect scaledRect(float x, float y, float width, float height)
    {
        x = ((x * Screen.width) / customWidth);
        y = ((y * Screen.height) / customHeight);
        width = ((width * Screen.width) / customWidth);
        height = ((height * Screen.height) / customHeight);
        return new Rect(x, y, width, height);
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        GUI.skin = customSkin;
        // Both offsets come to zero (800 - 800 and 480 - 480), so the 99x99 button always sits at
        // the top-left corner.
        if (GUI.Button(scaledRect((customWidth - 800f), (customHeight - 480f), 99f, 99f), string.Empty, "back"))
        {
            soundFx.audio.Play();
            UnityEngine.Application.LoadLevel("title");
        }
    }

    public virtual void Main()
    {
    }
}
