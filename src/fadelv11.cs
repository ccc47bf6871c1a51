using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class fadelv11 : MonoBehaviour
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
    public static string levmap = "hello";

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

    public fadelv11()
    {
        fadeSpeed = 1;
        drawDepth = -1000;
        alpha = 1f;
        fadeDir = -1;
    }
    public virtual void OnGUI()
    {

        // tt grows only while kok is 1. After more than 50 such frames, the scene named by levmap
        // is loaded and the counter is reset.
        if ((tt > 50))
        {
            retime();
            alpha += ((fadeDir * fadeSpeed) * Time.deltaTime);
            UnityEngine.Application.LoadLevel(levmap);
        }
        alpha = Mathf.Clamp01(alpha);
        float a = alpha;
        Color t = GUI.color;
        float w;
        t.a = w = a;
        Color x;
        GUI.color = x = t;
        GUI.depth = drawDepth;
        // The texture is chosen by the static i, which is shared by every instance. i must stay
        // within the length of fadeOutTexture.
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
        // Awake also zeroes kok, so the first Update resets tt to 0 unless kok is set to 1 in
        // between.
        tt = ((int)Time.time);
        kok = 0;
    }

    public virtual void Update()
    {

        i = i;
        // kok must be set to 1 from elsewhere. Otherwise tt is zeroed every frame and the load
        // never triggers.
        if ((kok == 1))
        {
            tt++;
        }
        else
        {
            retime();
        }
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
