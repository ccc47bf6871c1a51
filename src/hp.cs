[System.Serializable]
public class hp : UnityEngine.MonoBehaviour
{
    // These are the values you should design and develop this game for
	[System.NonSerialized]
    public static float customWidth = 960;
	[System.NonSerialized]
    public static float customHeight = 640;

    // Returns a scaled rect based on customWidth and customHeight
    public static UnityEngine.Rect scaledRect( float x, float y, float width, float height )
    {
        x = ((x * UnityEngine.Screen.width) / customWidth);
        y = ((y * UnityEngine.Screen.height) / customHeight);
        width = ((width * UnityEngine.Screen.width) / customWidth);
        height = ((height * UnityEngine.Screen.height) / customHeight);
        return new UnityEngine.Rect(x,y,width,height);
    }

    // Call scaledRect whenever you need to set the position/size of your GUITexture or guiText
    public virtual void Update()
    {
        // The inset is recomputed every frame, so changes in resolution are followed right away.
        GetComponent<UnityEngine.GUITexture>().pixelInset = scaledRect(-50, -50, 111, 91);
    }

    // root script entry point
    public virtual void Main()
    {
    }
}
