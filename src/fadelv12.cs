using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class fadelv12 : MonoBehaviour
{

    [NonSerialized]
    public static int kok;

    public Texture[] fadeOutTexture;

    public int fadeSpeed;

    public int valueDis;

    public int drawDepth;

    public int tt;

    private float alpha;

    private int fadeDir;

    [NonSerialized]
    public static int i;

    [NonSerialized]
    public static float customWidth = 960f;

    [NonSerialized]
    public static float customHeight = 640f;

    [NonSerialized]
    public static string levmap = string.Empty;

    public static Rect scaledRect(float x, float y, float width, float height)
    {
        Rect a;
        a = default(Rect);
        x = ((x * Screen.width) / customWidth);
        y = ((y * Screen.height) / customHeight);
        width = ((width * Screen.width) / customWidth);
        height = ((height * Screen.height) / customHeight);
        a = new Rect(x, y, width, height);
        return a;
    }

    public fadelv12()
    {
        fadeSpeed = 1;
        drawDepth = -1000;
        alpha = 1f;
        // Positive direction: unlike fade1, any change to alpha pushes it up.
        fadeDir = 1;
    }
    public virtual void OnGUI()
    {

        // Once tt exceeds 1, it is reset and alpha moves by fadeDir*fadeSpeed*deltaTime. With
        // fadeSpeed 1 and fadeDir 1, alpha rises toward 1, which is already its starting value.
        if ((tt > 1))
        {
            retime();
            alpha += ((fadeDir * fadeSpeed) * Time.deltaTime);
        }
        alpha = Mathf.Clamp01(alpha);
        float a = alpha;
        Color t = GUI.color;
        float w;
        t.a = w = a;
        Color x;
        GUI.color = x = t;
        GUI.depth = drawDepth;
        // i is static, so every instance draws the same index. fadeOutTexture needs at least ten
        // entries, because i can reach 9.
        GUI.DrawTexture(scaledRect(0f, 0f, customWidth, customHeight), fadeOutTexture[i]);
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
        // Logs the build index that the mapping below relies on.
        print(UnityEngine.Application.loadedLevel);
        // Chooses the overlay texture index from the loaded scene's build index. Build indices not
        // listed here leave i at whatever static value it already held.
        if ((UnityEngine.Application.loadedLevel == 2) || (UnityEngine.Application.loadedLevel == 3) || (UnityEngine.Application.loadedLevel == 6) || (UnityEngine.Application.loadedLevel == 10) || (UnityEngine.Application.loadedLevel == 12) || (UnityEngine.Application.loadedLevel == 13) || (UnityEngine.Application.loadedLevel == 16) || (UnityEngine.Application.loadedLevel == 20) || (UnityEngine.Application.loadedLevel == 32) || (UnityEngine.Application.loadedLevel == 33) || (UnityEngine.Application.loadedLevel == 36) || (UnityEngine.Application.loadedLevel == 40) || (UnityEngine.Application.loadedLevel == 22) || (UnityEngine.Application.loadedLevel == 23) || (UnityEngine.Application.loadedLevel == 26) || (UnityEngine.Application.loadedLevel == 30))
        {
            i = 4;
        }
        else if ((UnityEngine.Application.loadedLevel == 4) || (UnityEngine.Application.loadedLevel == 7) || (UnityEngine.Application.loadedLevel == 9) || (UnityEngine.Application.loadedLevel == 14) || (UnityEngine.Application.loadedLevel == 17) || (UnityEngine.Application.loadedLevel == 19) || (UnityEngine.Application.loadedLevel == 34) || (UnityEngine.Application.loadedLevel == 37) || (UnityEngine.Application.loadedLevel == 39) || (UnityEngine.Application.loadedLevel == 24) || (UnityEngine.Application.loadedLevel == 27) || (UnityEngine.Application.loadedLevel == 29))
        {
            i = 9;
        }
        else if ((UnityEngine.Application.loadedLevel == 5) || (UnityEngine.Application.loadedLevel == 8))
        {
            i = 5;
        }
        else if ((UnityEngine.Application.loadedLevel == 15) || (UnityEngine.Application.loadedLevel == 18))
        {
            i = 6;
        }
        else if ((UnityEngine.Application.loadedLevel == 25) || (UnityEngine.Application.loadedLevel == 28))
        {
            i = 7;
        }
        else if ((UnityEngine.Application.loadedLevel == 35) || (UnityEngine.Application.loadedLevel == 38))
        {
            i = 8;
        }
        else if ((UnityEngine.Application.loadedLevel == 11))
        {
            i = 0;
        }
        else if ((UnityEngine.Application.loadedLevel == 21))
        {
            i = 1;
        }
        else if ((UnityEngine.Application.loadedLevel == 31))
        {
            i = 2;
        }
        else if ((UnityEngine.Application.loadedLevel == 41))
        {
            i = 3;
        }
        // tt starts at the whole seconds since startup and grows by one each frame, so the check
        // in OnGUI passes once tt is greater than 1.
        tt = ((int)Time.time);
        kok = 0;
    }

    public virtual void Update()
    {
        i = i;
        tt++;

    }

    public virtual void retime()
    {
        tt = 0;
        kok = 0;
    }
    public virtual void Main()
    {
    }
}
