/*
 * Shows a texture over the whole screen as a splash. Once play time passes three seconds, it loads
 * the "title" scene.
 */
using System;
using UnityEngine;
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
        x = ((x * Screen.width) / customWidth);
        y = ((y * Screen.height) / customHeight);
        width = ((width * Screen.width) / customWidth);
        height = ((height * Screen.height) / customHeight);
        return new Rect(x, y, width, height);
    }

    public fade2()
    {
        fadeSpeed = 0.3f;
        drawDepth = -1000;
        alpha = 1f;
        fadeDir = -1;
    }
    public virtual void OnGUI()
    {

        // Time.time counts from application start, not from when this scene loaded. If the scene
        // is entered more than three seconds in, "title" loads on the first OnGUI call. Until the
        // check passes, alpha stays 1, so the texture is drawn fully opaque.
        if (Time.time > 3)
        {
            alpha += ((fadeDir * fadeSpeed) * Time.deltaTime);
            UnityEngine.Application.LoadLevel("title");
        }
        alpha = Mathf.Clamp01(alpha);
        Color color = GUI.color;
        color.a = alpha;
        GUI.color = color;
        GUI.depth = drawDepth;
        // Passing the reference size to scaledRect gives (0, 0, Screen.width, Screen.height), so
        // the texture covers the screen at any resolution.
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
