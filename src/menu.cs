/*
 * Draws one 50x50 icon button at the fixed pixel position (400, 250) that loads the level scene.
 */
using UnityEngine;

[System.Serializable]
public class menu : MonoBehaviour {

public Texture2D icon;

	public menu () {
	
	}
	
	public virtual void Update () {
	}
	
	public virtual void OnGUI () {
	
	if(GUI.Button(new Rect(400,250 ,50,50), icon)){
	Application.LoadLevel("level");
	}
	}

}
