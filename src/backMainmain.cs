/*
 * Draws one skinned back button, laid out for an 800 by 480 reference screen and scaled to the
 * real one, that plays a sound and loads "mainlevel".
 */
using System;
using UnityEngine;
[Serializable]
public class backMainmain : MonoBehaviour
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
        // The offsets are worked out from the reference size: x = 800 - 750 = 50 and y = 480 - 99
        // = 381. This puts the 128x65 button near the bottom-left corner at any resolution.
        if (GUI.Button(scaledRect((customWidth - 750f), (customHeight - 99f), 128f, 65f), string.Empty, "backz"))
        {
            soundFx.audio.Play();
            UnityEngine.Application.LoadLevel("mainlevel");
        }
    }

    public virtual void Main()
    {
    }
}
