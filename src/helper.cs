/*
 * Draws a 96-pixel skinned button that plays a sound and loads the "helper" scene. It is placed at
 * (800, 98) in a 960 by 640 reference layout and scaled to the real screen.
 */
using System;
using UnityEngine;
[Serializable]
public class helper : MonoBehaviour
{

    public GameObject soundFx;

    public GUISkin customSkin;

    [NonSerialized]
    public static float customWidth = 960f;

    [NonSerialized]
    public static float customHeight = 640f;

    /// <summary>
    /// Scales by the ratio of screen to reference size. On a 480x320 screen the helper button
    /// becomes (400, 49, 48, 48).
    /// </summary>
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
        if (GUI.Button(scaledRect(800f, 98f, 96f, 96f), string.Empty, "helper"))
        {
            soundFx.audio.Play();
            UnityEngine.Application.LoadLevel("helper");
        }
    }

    public virtual void Main()
    {
    }
}
