/*
 * Each frame sets this object's GUITexture pixel inset from a 186x49 rectangle laid out for a
 * 960x640 screen, stretched to the current screen.
 */
using UnityEngine;

[System.Serializable]
public class score : MonoBehaviour{
 static   public float customWidth   = 960.0f;
 static   public float customHeight  = 640.0f;
 /// <summary>
 /// Each axis is scaled on its own; e.g. on 1920x1280 the rectangle becomes 372x98 at offset -100,
 /// -50.84.
 /// </summary>
 static   public Rect scaledRect(float x, float y, float width, float height) {
		x *= Screen.width/customWidth;
		y *= Screen.height/customHeight;
		width *= Screen.width/customWidth;
		height *= Screen.height/customHeight;
		return new Rect(x,y,width,height);
	}//end scaledRect
 
  public virtual void Update (){

   guiTexture.pixelInset = scaledRect(-50,-25.42f, 186,49);
   
   }

  
}
