[System.Serializable]
public class helperA : UnityEngine.MonoBehaviour
{
    // These are the values you should design and develop this game for
	[System.NonSerialized]
    public static float customWidth = 960;
	[System.NonSerialized]
    public static float customHeight = 640;

    // Returns a scaled rect based on customWidth and customHeight
    public static UnityEngine.Rect scaledRect( float x, float y, float width, float height )
    {
        // This maps design coordinates to pixels. Passing the full 960x640 makes the texture cover
        // the whole screen at any resolution.
        x = ((x * UnityEngine.Screen.width) / customWidth);
        y = ((y * UnityEngine.Screen.height) / customHeight);
        width = ((width * UnityEngine.Screen.width) / customWidth);
        height = ((height * UnityEngine.Screen.height) / customHeight);
        return new UnityEngine.Rect(x,y,width,height);
    }

    // Call scaledRect whenever you need to set the position/size of your GUITexture or guiText
    public virtual void Update()
    {
        // Covers the full screen from the origin, sized to whatever the screen is this frame.
        GetComponent<UnityEngine.GUITexture>().pixelInset = scaledRect(0, 0, customWidth, customHeight);
    }

    // root script entry point
    public virtual void Main()
    {
    }
}
