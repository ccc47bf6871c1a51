/*
 * Each frame sets this object's GUITexture pixel inset from a 100-pixel square laid out for a
 * 960x640 screen, stretched to the current screen.
 */
using UnityEngine;

[System.Serializable]
public class sclaebome : MonoBehaviour{
 static   public float customWidth   = 960.0f;
 static   public float customHeight  = 640.0f;
 /// <summary>
 /// x and width scale by Screen.width/960 and y and height by Screen.height/640; e.g. on 480x320
 /// the 100-pixel square becomes 50.
 /// </summary>
 static   public Rect scaledRect(float x, float y, float width, float height) {
		x *= Screen.width/customWidth;
		y *= Screen.height/customHeight;
		width *= Screen.width/customWidth;
		height *= Screen.height/customHeight;
		return new Rect(x,y,width,height);
	}//end scaledRect
 
  public virtual void Update (){

   guiTexture.pixelInset = scaledRect(-50,-50, 100,100);
   
   }

  
}
