[System.Serializable]
public class home : UnityEngine.MonoBehaviour
{
    // These are the values you should design and develop this game for
	[System.NonSerialized]
    public static float customWidth = 960;
	[System.NonSerialized]
    public static float customHeight = 640;

    // Returns a scaled rect based on customWidth and customHeight
    public static UnityEngine.Rect scaledRect( float x, float y, float width, float height )
    {
        // Design units are scaled per axis. On a 1920x1280 screen the 64x72 icon becomes 128x144.
        x = ((x * UnityEngine.Screen.width) / customWidth);
        y = ((y * UnityEngine.Screen.height) / customHeight);
        width = ((width * UnityEngine.Screen.width) / customWidth);
        height = ((height * UnityEngine.Screen.height) / customHeight);
        return new UnityEngine.Rect(x,y,width,height);
    }

    // Call scaledRect whenever you need to set the position/size of your GUITexture or guiText
    public virtual void Update()
    {
        // The same -50 offset as the other icons, but 72 tall, so it is not square.
        GetComponent<UnityEngine.GUITexture>().pixelInset = scaledRect(-50, -50, 64, 72);
    }

    // root script entry point
    public virtual void Main()
    {
    }
}
