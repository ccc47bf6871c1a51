/*
 * Draws a level-select screen of four skinned image buttons, each of which plays a sound and loads
 * a map scene. The first button can always be clicked, and each of the other three is enabled only
 * while PlayerPrefsX reports its saved flag. All four rectangles are laid out for a 960 by 640
 * reference screen and scaled to the real one.
 */
using System;
using UnityEngine;
[Serializable]
public class Level1 : MonoBehaviour
{
    public bool M1;
    public bool M2;
    public bool M3;
    public bool M4;
    public bool M5;
    public bool M6;
    public bool M7;
    public bool M8;
    public bool M9;
    public bool M10;
    public GameObject soundFx;
    public GUISkin guiSkin;
    [NonSerialized]
    public static float customWidth = 960f;

    [NonSerialized]
    public static float customHeight = 640f;

    /// <summary>
    /// Scales from the reference layout by ratio: on a 1920x1280 screen, (60, 470, 297, 148)
    /// becomes (120, 940, 594, 296). X and width follow the width ratio, and y and height follow
    /// the height ratio, so a different aspect ratio stretches the buttons.
    /// </summary>
    public static Rect scaledRect(float x, float y, float width, float height)
    {
        x = ((x * Screen.width) / customWidth);
        y = ((y * Screen.height) / customHeight);
        width = ((width * Screen.width) / customWidth);
        height = ((height * Screen.height) / customHeight);
        return new Rect(x, y, width, height);
    }

    /// <summary>
    /// Reads the ten saved flags into M1 to M10 once, when the component is built. OnGUI queries
    /// PlayerPrefsX again every frame instead of reading these fields.
    /// </summary>
    public Level1()
    {
        M1 = PlayerPrefsX.GetBool("M1Enabled");
        M2 = PlayerPrefsX.GetBool("M2Enabled");
        M3 = PlayerPrefsX.GetBool("M3Enabled");
        M4 = PlayerPrefsX.GetBool("M4Enabled");
        M5 = PlayerPrefsX.GetBool("M5Enabled");
        M6 = PlayerPrefsX.GetBool("M6Enabled");
        M7 = PlayerPrefsX.GetBool("M7Enabled");
        M8 = PlayerPrefsX.GetBool("M8Enabled");
        M9 = PlayerPrefsX.GetBool("M9Enabled");
        M10 = PlayerPrefsX.GetBool("M10Enabled");
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        GUI.skin = guiSkin;
        if (GUI.Button(scaledRect(60f, 470f, 297f, 148f), string.Empty, "GUIicon1"))
        {
            soundFx.audio.Play();
            UnityEngine.Application.LoadLevel("Mapforest");
        }
        // GUI.enabled applies to every control drawn after it until it is changed, so each button
        // is gated by the flag set just before it.
        GUI.enabled = PlayerPrefsX.GetBool("M2Enabled");
        if (GUI.Button(scaledRect(400f, 140f, 297f, 148f), string.Empty, "GUIicon2"))
        {
            soundFx.audio.Play();
            UnityEngine.Application.LoadLevel("Mapblack");
        }
        GUI.enabled = PlayerPrefsX.GetBool("M3Enabled");
        if (GUI.Button(scaledRect(570f, 470f, 297f, 148f), string.Empty, "GUIicon3"))
        {
            soundFx.audio.Play();
            UnityEngine.Application.LoadLevel("Mapice");
        }
        GUI.enabled = PlayerPrefsX.GetBool("M4Enabled");
        if (GUI.Button(scaledRect(330f, 320f, 297f, 148f), string.Empty, "GUIicon4"))
        {
            soundFx.audio.Play();
            UnityEngine.Application.LoadLevel("Mapcrazy");
        }
        // Sets GUI.enabled back to true so that later GUI code is not left disabled by the M4
        // flag.
        GUI.enabled = true;
    }
    public virtual void Main()
    {
    }
}
