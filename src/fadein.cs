/*
 * Draws a 1024 by 768 overlay at GUI depth -1000, which puts it above GUI drawn at higher depths.
 * The overlay starts opaque when Start runs, and fadeIn and fadeOut pick which way OnGUI moves
 * alpha, at fadeSpeed per second.
 */
using System;
using UnityEngine;
[Serializable]
public class fadein : MonoBehaviour
{

    public Texture2D fadeOutTexture;

    public float fadeSpeed;

    public int drawDepth;

    private float alpha;

    private int fadeDir;

    public fadein()
    {
        fadeSpeed = 0.3f;
        drawDepth = -1000;
        alpha = 1f;
        fadeDir = -1;
    }
    public virtual void OnGUI()
    {
        // As in fade1, fadeDir -1 lowers alpha from 1, so the overlay fades in.
        alpha += ((fadeDir * fadeSpeed) * Time.deltaTime);
        alpha = Mathf.Clamp01(alpha);
        Color color = GUI.color;
        color.a = alpha;
        GUI.color = color;
        GUI.depth = drawDepth;
        // The rectangle is anchored at the bottom-right. On an 800x480 screen it starts at (-224,
        // -288), so its top-left part lies off-screen.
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
    public virtual void Main()
    {
    }
}
