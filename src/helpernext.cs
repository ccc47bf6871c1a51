/*
 * Draws a skinned next button near the top-right of a 960 by 640 reference layout, scaled to the
 * real screen. Clicking it plays a sound, stores mmo (1 by default) as the controlGUINew value,
 * and loads "helper2".
 */
using System;
using UnityEngine;
[Serializable]
public class helpernext : MonoBehaviour
{

    public int mmo;

    public GameObject soundFx;

    public GUISkin customSkin;

    [NonSerialized]
    public static float customWidth = 960f;

    [NonSerialized]
    public static float customHeight = 640f;

    public static Rect scaledRect(float x, float y, float width, float height)
    {
        x = ((x * Screen.width) / customWidth);
        y = ((y * Screen.height) / customHeight);
        width = ((width * Screen.width) / customWidth);
        height = ((height * Screen.height) / customHeight);
        return new Rect(x, y, width, height);
    }

    public helpernext()
    {
        mmo = 1;
    }
    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        GUI.skin = customSkin;
        if (GUI.Button(scaledRect(900f, 61f, 64f, 64f), string.Empty, "nexth"))
        {
            soundFx.audio.Play();
            // The value is written both to the static MenuGUI.controlGUINew and to PlayerPrefs
            // under a matching key. The static holds it for this run, and the saved key lets later
            // sessions read it back.
            MenuGUI.controlGUINew = mmo;
            PlayerPrefs.SetInt("controlGUINew", mmo);
            UnityEngine.Application.LoadLevel("helper2");
        }
    }

    public virtual void Main()
    {
    }
}
