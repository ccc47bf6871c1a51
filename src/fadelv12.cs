/*
 * Draws a screen-filling overlay texture whose index is chosen from the loaded scene's build
 * index. The index is kept in a static field, so every instance shares it. Awake picks the index
 * and seeds the counter tt, Update advances tt each frame, and OnGUI resets tt once it passes 1
 * while drawing the texture.
 */
using System;
using UnityEngine;
[Serializable]
public class fadelv12 : MonoBehaviour
{

    [NonSerialized]
    public static int loadStarted;

    public Texture[] fadeOutTexture;

    public int fadeSpeed;

    public int valueDis;

    public int drawDepth;

    public int tt;

    private float alpha;

    private int fadeDir;

    [NonSerialized]
    public static int textureIndex;

    [NonSerialized]
    public static float customWidth = 960f;

    [NonSerialized]
    public static float customHeight = 640f;

    [NonSerialized]
    public static string levmap = string.Empty;

    public static Rect scaledRect(float x, float y, float width, float height)
    {
        x = ((x * Screen.width) / customWidth);
        y = ((y * Screen.height) / customHeight);
        width = ((width * Screen.width) / customWidth);
        height = ((height * Screen.height) / customHeight);
        return new Rect(x, y, width, height);
    }

    public fadelv12()
    {
        fadeSpeed = 1;
        drawDepth = -1000;
        alpha = 1f;
        fadeDir = 1;
    }
    public virtual void OnGUI()
    {

        // Awake seeds tt with whole seconds since startup, so a scene loaded at 12.4 seconds
        // starts with tt = 12. The first OnGUI call then resets it, and after that tt passes 1
        // every second Update.
        if (tt > 1)
        {
            retime();
            // With alpha at 1 and fadeDir 1, this step only pushes alpha above 1, and the clamp
            // below brings it back to 1.
            alpha += ((fadeDir * fadeSpeed) * Time.deltaTime);
        }
        alpha = Mathf.Clamp01(alpha);
        Color color = GUI.color;
        color.a = alpha;
        GUI.color = color;
        GUI.depth = drawDepth;
        // textureIndex is static, so every instance draws the same index. fadeOutTexture needs at least ten
        // entries, because textureIndex can reach 9.
        GUI.DrawTexture(scaledRect(0f, 0f, customWidth, customHeight), fadeOutTexture[textureIndex]);
    }

    public virtual void fadeIn()
    {
        fadeDir = 1;
    }

    public virtual void fadeOut()
    {
        fadeDir = 1;
    }

    public virtual void Start()
    {
        alpha = 1f;
        fadeIn();
    }

    public virtual void Awake()
    {
        // Logs the current build index to the console.
        print(UnityEngine.Application.loadedLevel);
        // Chooses the overlay texture index from the loaded scene's build index. Build indices not
        // listed here leave textureIndex at whatever static value it already held.
        if ((UnityEngine.Application.loadedLevel == 2) || (UnityEngine.Application.loadedLevel == 3) || (UnityEngine.Application.loadedLevel == 6) || (UnityEngine.Application.loadedLevel == 10) || (UnityEngine.Application.loadedLevel == 12) || (UnityEngine.Application.loadedLevel == 13) || (UnityEngine.Application.loadedLevel == 16) || (UnityEngine.Application.loadedLevel == 20) || (UnityEngine.Application.loadedLevel == 32) || (UnityEngine.Application.loadedLevel == 33) || (UnityEngine.Application.loadedLevel == 36) || (UnityEngine.Application.loadedLevel == 40) || (UnityEngine.Application.loadedLevel == 22) || (UnityEngine.Application.loadedLevel == 23) || (UnityEngine.Application.loadedLevel == 26) || (UnityEngine.Application.loadedLevel == 30))
        {
            // Within each group of ten build indices, those ending in 2, 3, 6 or 0 map to index 4,
            // and those ending in 4, 7 or 9 map to index 9. For example, 26 gives 4 and 17 gives
            // 9.
            textureIndex = 4;
        }
        else if ((UnityEngine.Application.loadedLevel == 4) || (UnityEngine.Application.loadedLevel == 7) || (UnityEngine.Application.loadedLevel == 9) || (UnityEngine.Application.loadedLevel == 14) || (UnityEngine.Application.loadedLevel == 17) || (UnityEngine.Application.loadedLevel == 19) || (UnityEngine.Application.loadedLevel == 34) || (UnityEngine.Application.loadedLevel == 37) || (UnityEngine.Application.loadedLevel == 39) || (UnityEngine.Application.loadedLevel == 24) || (UnityEngine.Application.loadedLevel == 27) || (UnityEngine.Application.loadedLevel == 29))
        {
            textureIndex = 9;
        }
        else if ((UnityEngine.Application.loadedLevel == 5) || (UnityEngine.Application.loadedLevel == 8))
        {
            // The pairs 5/8, 15/18, 25/28 and 35/38 map to indices 5, 6, 7 and 8, one index per
            // group of ten.
            textureIndex = 5;
        }
        else if ((UnityEngine.Application.loadedLevel == 15) || (UnityEngine.Application.loadedLevel == 18))
        {
            textureIndex = 6;
        }
        else if ((UnityEngine.Application.loadedLevel == 25) || (UnityEngine.Application.loadedLevel == 28))
        {
            textureIndex = 7;
        }
        else if ((UnityEngine.Application.loadedLevel == 35) || (UnityEngine.Application.loadedLevel == 38))
        {
            textureIndex = 8;
        }
        else if ((UnityEngine.Application.loadedLevel == 11))
        {
            // Build indices 11, 21, 31 and 41 map to indices 0 to 3 in that order.
            textureIndex = 0;
        }
        else if ((UnityEngine.Application.loadedLevel == 21))
        {
            textureIndex = 1;
        }
        else if ((UnityEngine.Application.loadedLevel == 31))
        {
            textureIndex = 2;
        }
        else if ((UnityEngine.Application.loadedLevel == 41))
        {
            textureIndex = 3;
        }
        // Resetting the shared static loadStarted here affects every fadelv12 instance, not just
        // this one.
        tt = ((int)Time.time);
        loadStarted = 0;
    }

    public virtual void Update()
    {
        // Counts frames, so the reset in OnGUI follows frame rate rather than elapsed time.
        tt++;

    }

    /// <summary>
    /// Zeroes this instance's tt and the shared static loadStarted.
    /// </summary>
    public virtual void retime()
    {
        tt = 0;
        loadStarted = 0;
    }
    public virtual void Main()
    {
    }
}
