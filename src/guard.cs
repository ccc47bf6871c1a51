[System.Serializable]
public class guard : UnityEngine.MonoBehaviour
{
    // These are the values you should design and develop this game for
	[System.NonSerialized]
    public static float customWidth = 960;
	[System.NonSerialized]
    public static float customHeight = 640;

    // Returns a scaled rect based on customWidth and customHeight
    public static UnityEngine.Rect scaledRect( float x, float y, float width, float height )
    {
        // Each axis is scaled on its own, so on a screen with a different aspect ratio the rect
        // stretches instead of keeping its shape.
        x = ((x * UnityEngine.Screen.width) / customWidth);
        y = ((y * UnityEngine.Screen.height) / customHeight);
        width = ((width * UnityEngine.Screen.width) / customWidth);
        height = ((height * UnityEngine.Screen.height) / customHeight);
        return new UnityEngine.Rect(x,y,width,height);
    }

    // Call scaledRect whenever you need to set the position/size of your GUITexture or guiText
    public virtual void Update()
    {
        // A 64x64 design-unit icon. On a 480x320 screen it becomes 32x32, offset by -25,-25.
        GetComponent<UnityEngine.GUITexture>().pixelInset = scaledRect(-50, -50, 64, 64);
    }

    // root script entry point
    public virtual void Main()
    {
    }
}
