/*
 * Each frame resizes this GUI texture into a bar whose width follows the static nukerA, with the
 * layout scaled from a 960x640 design to the screen.
 */
using UnityEngine;
[System.Serializable]
public class SentMessagenukebar1 : MonoBehaviour
{
 static public float customWidth= 960;
 static public float customHeight = 640;
 static public int nukerA = 0;
 /// <summary>
 /// Scales design coordinates by the screen-to-design ratio, e.g. x -50 on a 1920-wide screen
 /// becomes -100.
 /// </summary>
 static public Rect scaledRect( float x ,  float y ,  float width ,  float height ) {
		x = x * Screen.width / customWidth;
		y = y * Screen.height / customHeight;
		width = width * Screen.width / customWidth;
		height = height * Screen.height / customHeight;
		return new Rect( x, y, width, height );
	}
   public  void Update() {
		guiTexture.pixelInset=scaledRect( -50, -25.28f, nukerA, 11.04f);
	}
   public  void Awake() {
	}
   public  void Main() {
	}
}
