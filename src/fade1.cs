/*
 * Draws an overlay texture that starts opaque and fades away over time. On wake, it also sets
 * GameController.startDistant to 1.
 */
using System;
using UnityEngine;
[Serializable]
public class fade1 : MonoBehaviour
{
    public Texture fadeOutTexture;

    public float fadeSpeed;

    public int valueDis;

    public int drawDepth;

    private float alpha;

    private int fadeDir;

    public fade1()
    {
        fadeSpeed = 0.3f;
        drawDepth = -1000;
        alpha = 1f;
        fadeDir = -1;
    }

    public virtual void OnGUI()
    {
        // With fadeDir -1 and fadeSpeed 0.3, alpha drops by 0.3 per second and reaches 0 after
        // about 3.3 seconds. The clamp holds it inside 0 to 1.
        alpha += ((fadeDir * fadeSpeed) * Time.deltaTime);
        alpha = Mathf.Clamp01(alpha);
        Color color = GUI.color;
        color.a = alpha;
        GUI.color = color;
        GUI.depth = drawDepth;
        // The fixed 1024x768 rectangle is anchored so its bottom-right corner meets the screen's.
        // On a larger screen this leaves a strip at the top-left uncovered.
        GUI.DrawTexture(new Rect((Screen.width - 1024), (Screen.height - 768), 1024f, 768f), fadeOutTexture);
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
        GameController.startDistant = 1;
    }
    public virtual void Main()
    {
    }
}
