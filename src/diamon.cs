/*
 * Sizes its GUITexture every frame by scaling a 960x640 design layout to the actual screen.
 */
using UnityEngine;

[System.Serializable]
public class diamon : MonoBehaviour {

	public static float customWidth = 960f;
	public static float customHeight = 640f;
	
	public static Rect scaledRect (float x, float y, float width, float height) {
   
    
    // Each axis scales separately. On a 1920x1080 screen, 64x64 becomes 128x108.
    x *= Screen.width/customWidth;
    y *= Screen.height/customHeight;
    width *= Screen.width/customWidth;
    height *= Screen.height/customHeight;
    
    
    return new Rect(x, y, width, height);

	}

	public void Update(){
		
		GetComponent<GUITexture>().pixelInset = scaledRect(-50,-50,64,64);
		}
	

}
