using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class fade2 : MonoBehaviour
{

    public Texture fadeOutTexture;

    public float fadeSpeed;

    public int valueDis;

    public int drawDepth;

    private float alpha;

    private int fadeDir;

    [NonSerialized]
    public static float customWidth = 960f;

    [NonSerialized]
    public static float customHeight = 640f;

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

    /// <summary>
    /// Starts fully opaque with a negative direction, so any change to alpha fades the overlay out.
    /// </summary>
    public fade2()
    {
        fadeSpeed = 0.3f;
        drawDepth = -1000;
        alpha = 1f;
        fadeDir = -1;
    }
    public virtual void OnGUI()
    {

        // Once more than 3 seconds have passed since startup, the title scene is requested. Before
        // that, alpha stays at 1 because it only changes inside this branch.
        if (!(Time.time <= 3))
        {
            alpha += ((fadeDir * fadeSpeed) * Time.deltaTime);
            UnityEngine.Application.LoadLevel("title");
        }
        alpha = Mathf.Clamp01(alpha);
        float a = alpha;
        Color i = GUI.color;
        float t;
        i.a = t = a;
        Color w;
        GUI.color = w = i;
        GUI.depth = drawDepth;
        // Covers the whole screen, because the 960x640 design rect scales to exactly Screen.width
        // by Screen.height.
        GUI.DrawTexture(scaledRect(0f, 0f, customWidth, customHeight), fadeOutTexture);
    }

    public virtual void fadeIn()
    {
        fadeDir = -1;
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
    }
    public virtual void Main()
    {
    }
}
