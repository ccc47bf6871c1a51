// Stand-in for Unity's immediate-mode GUI (GUI, GUIStyle, GUISkin, GUIContent) and the GUITexture
// and GUIText elements: not Unity. Each control drawn is recorded for the frame (kind, rect after
// GUI.matrix, text or texture, style); a Button returns true when a click the host queued falls
// inside it while GUI.enabled is true.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIStyle
    {
        public string name = "";
        public GUIStyle() { }
        public GUIStyle(string name) { this.name = name; }
        public static implicit operator GUIStyle(string name) { return GUI.skin != null ? GUI.skin.GetStyle(name) : new GUIStyle(name); }
    }

    public class GUISkin : Object
    {
        readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();
        public GUIStyle GetStyle(string styleName)
        {
            GUIStyle style;
            // An unknown style name is created on the spot and kept, where Unity's GetStyle logs
            // an error.
            if (!styles.TryGetValue(styleName, out style)) styles[styleName] = style = new GUIStyle(styleName);
            return style;
        }
    }

    public class GUIContent
    {
        public string text = "";
        public Texture image;
        public static GUIContent none { get { return new GUIContent(); } }
    }

    // One control drawn in OnGUI, as the host reads it back.
    public sealed class GUIControl
    {
        public string kind, text, image, style;
        public Rect rect;
        public bool enabled;
        public override string ToString()
        {
            return kind + " " + rect + (text != "" ? " \"" + text + "\"" : "") + (image != null ? " [" + image + "]" : "")
                + (style != "" ? " style " + style : "") + (enabled ? "" : " (disabled)");
        }
    }

    public static class GUI
    {
        public static GUISkin skin;
        public static Color color = Color.white;
        public static bool enabled = true;
        public static int depth;
        public static Matrix4x4 matrix = Matrix4x4.identity;
        internal static List<GUIControl> drawing = new List<GUIControl>();
        internal static List<GUIControl> lastFrame = new List<GUIControl>();
        internal static Vector2? click;
        internal static string typed;

        internal static void BeginFrame() { drawing = new List<GUIControl>(); }

        internal static void EndFrame() { lastFrame = drawing; click = null; }

        // As in Unity, each script's OnGUI call starts with the GUI state at its defaults.
        internal static void ResetState() { skin = null; color = Color.white; enabled = true; matrix = Matrix4x4.identity; }

        internal static void Reset()
        {
            ResetState(); depth = 0;
            drawing = new List<GUIControl>(); lastFrame = drawing; click = null; typed = null;
        }

        static GUIControl Draw(string kind, Rect rect, string text, Texture image, GUIStyle style)
        {
            Vector3 a = matrix.MultiplyPoint3x4(new Vector3(rect.x, rect.y, 0)), b = matrix.MultiplyPoint3x4(new Vector3(rect.xMax, rect.yMax, 0));
            Rect screen = new Rect(Mathf.Min(a.x, b.x), Mathf.Min(a.y, b.y), Mathf.Abs(b.x - a.x), Mathf.Abs(b.y - a.y));
            GUIControl control = new GUIControl { kind = kind, rect = screen, text = text ?? "", image = image != null ? image.name : null, style = style != null ? style.name : "", enabled = enabled };
            // Nothing is drawn in this stub; the control is only added to the frame's list, with
            // its rect already passed through GUI.matrix.
            drawing.Add(control);
            return control;
        }

        static string Text(GUIContent c) { return c == null ? "" : c.text; }
        static Texture Image(GUIContent c) { return c == null ? null : c.image; }

        public static void Label(Rect r, string text) { Draw("Label", r, text, null, null); }
        public static void Label(Rect r, string text, GUIStyle style) { Draw("Label", r, text, null, style); }
        public static void Label(Rect r, Texture image) { Draw("Label", r, null, image, null); }
        public static void Label(Rect r, Texture image, GUIStyle style) { Draw("Label", r, null, image, style); }
        public static void Label(Rect r, GUIContent content, GUIStyle style) { Draw("Label", r, Text(content), Image(content), style); }

        public static void Box(Rect r, string text) { Draw("Box", r, text, null, null); }
        public static void Box(Rect r, string text, GUIStyle style) { Draw("Box", r, text, null, style); }
        public static void Box(Rect r, Texture image) { Draw("Box", r, null, image, null); }
        public static void Box(Rect r, Texture image, GUIStyle style) { Draw("Box", r, null, image, style); }
        public static void Box(Rect r, GUIContent content, GUIStyle style) { Draw("Box", r, Text(content), Image(content), style); }

        public static void DrawTexture(Rect r, Texture image) { Draw("DrawTexture", r, null, image, null); }

        public static bool Button(Rect r, string text) { return Pressed(Draw("Button", r, text, null, null)); }
        public static bool Button(Rect r, string text, GUIStyle style) { return Pressed(Draw("Button", r, text, null, style)); }
        public static bool Button(Rect r, Texture image) { return Pressed(Draw("Button", r, null, image, null)); }
        public static bool Button(Rect r, Texture image, GUIStyle style) { return Pressed(Draw("Button", r, null, image, style)); }
        public static bool Button(Rect r, GUIContent content, GUIStyle style) { return Pressed(Draw("Button", r, Text(content), Image(content), style)); }

        static bool Pressed(GUIControl control)
        {
            if (!enabled || click == null || !control.rect.Contains(click.Value)) return false;
            click = null;
            return true;
        }

        public static string TextField(Rect r, string text, int maxLength)
        {
            if (typed != null) { text = typed.Length > maxLength ? typed.Substring(0, maxLength) : typed; typed = null; }
            Draw("TextField", r, text, null, null);
            return text;
        }
    }

    public class GUIElement : Behaviour
    {
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    }

    // pixelInset is in screen pixels from the bottom left, offset by the object's position as a
    // fraction of the screen, as Unity places a GUITexture.
    public sealed class GUITexture : GUIElement
    {
        public Texture texture;
        public Rect pixelInset;

        internal Rect ScreenRect
        {
            get
            {
                Vector3 p = transform.position;
                return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
            }
        }

        public bool HitTest(Vector3 screenPosition)
        {
            return enabled && gameObject.active && ScreenRect.Contains(screenPosition);
        }
    }

    public sealed class GUIText : GUIElement
    {
        public string text = "";
    }
}
