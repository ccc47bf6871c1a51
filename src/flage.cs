[System.Serializable]
public class flage : UnityEngine.MonoBehaviour
{
    // These are the values you should design and develop this game for
	[System.NonSerialized]
    public static float customWidth = 960;
	[System.NonSerialized]
    public static float customHeight = 640;

    // Returns a scaled rect based on customWidth and customHeight
    public static UnityEngine.Rect scaledRect( float x, float y, float width, float height )
    {
        // Each value is rescaled from the 960x640 design space to the real screen. For example, on
        // a 1920x1280 screen the 128 width becomes 256 and the -23.05 y becomes -46.1.
        x = ((x * UnityEngine.Screen.width) / customWidth);
        y = ((y * UnityEngine.Screen.height) / customHeight);
        width = ((width * UnityEngine.Screen.width) / customWidth);
        height = ((height * UnityEngine.Screen.height) / customHeight);
        return new UnityEngine.Rect(x,y,width,height);
    }

    // Call scaledRect whenever you need to set the position/size of your GUITexture or guiText
    public virtual void Update()
    {
        // This runs every frame, so the inset keeps following the current screen size. The numbers
        // are in 960x640 design units.
        GetComponent<UnityEngine.GUITexture>().pixelInset = scaledRect(0, -23.05f, 128, 128);
    }

    // root script entry point
    public virtual void Main()
    {
    }
}
