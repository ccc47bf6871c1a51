/*
 * Tints this GUI texture blue while an unfinished touch lies over the test texture, and grey
 * otherwise. The last touch in each frame sets the colour.
 */
using System;
using UnityEngine;

[Serializable]
public class FirebuttonColor : MonoBehaviour
{
	private bool JoyHitTest;
	public GUITexture test;

	public FirebuttonColor ()
	{
	}

	public virtual void Update ()
	{
		// When there are no touches, the colour keeps its previous value.
		foreach (var touch in Input.touches)
		{
			JoyHitTest = test.HitTest(touch.position);
			if(touch.phase !=TouchPhase.Ended && JoyHitTest)
			{
				guiTexture.color=new Color(0.1f, 0.0f, 0.5f, 0.6f);
			}
			else{ guiTexture.color=new Color(0.5f, 0.5f, 0.5f, 1.0f); }
		}
	}

	public virtual void Main ()
	{
	}
}
