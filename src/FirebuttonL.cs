using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class FirebuttonL : MonoBehaviour
{
	private object JoyHitTest;
	public GUITexture test;

	public FirebuttonL ()
	{
	}

	public virtual void Update ()
	{
		foreach (var uaa in Input.touches)
		{
			JoyHitTest = test.HitTest(uaa.position);
			// A touch still held on the test texture tints red; an ended one resets grey.
			if((uaa.phase !=TouchPhase.Ended && RuntimeServices.ToBool(JoyHitTest)))
			{
				guiTexture.color=new Color(0.6f, 0.0f, 0.0f, 0.6f);
			}
			else{ guiTexture.color=new Color(0.5f, 0.5f, 0.5f, 1.0f); }
		}
	}

	public virtual void Main ()
	{
	}
}
