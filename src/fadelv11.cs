using System;
using UnityEngine;
[Serializable]
public class fadelv11 : MonoBehaviour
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
    public static string levmap = "hello";

    public static Rect scaledRect(float x, float y, float width, float height)
    {
        x = ((x * Screen.width) / customWidth);
        y = ((y * Screen.height) / customHeight);
        width = ((width * Screen.width) / customWidth);
        height = ((height * Screen.height) / customHeight);
        return new Rect(x, y, width, height);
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

        // tt grows only while loadStarted is 1. After more than 50 such frames, the scene named by levmap
        // is loaded and the counter is reset.
        if (tt > 50)
        {
            retime();
            alpha += ((fadeDir * fadeSpeed) * Time.deltaTime);
            UnityEngine.Application.LoadLevel(levmap);
        }
        alpha = Mathf.Clamp01(alpha);
        Color color = GUI.color;
        color.a = alpha;
        GUI.color = color;
        GUI.depth = drawDepth;
        // The texture is chosen by the static textureIndex, which is shared by every instance. textureIndex must stay
        // within the length of fadeOutTexture.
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
        // Awake also zeroes loadStarted, so the first Update resets tt to 0 unless loadStarted is set to 1 in
        // between.
        tt = ((int)Time.time);
        loadStarted = 0;
    }

    public virtual void Update()
    {

        // loadStarted must be set to 1 from elsewhere. Otherwise tt is zeroed every frame and the load
        // never triggers.
        if (loadStarted == 1)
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
        loadStarted = 0;
    }
    public virtual void Main()
    {
    }
}
