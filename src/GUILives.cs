/*
 * Holds an array of lives textures. Its Update and Main do nothing.
 */
using System;

using UnityEngine;

[Serializable]
public class GUILives : MonoBehaviour
{
	public Texture2D[] livesTexture;

	public GUILives ()
	{
	}

	public virtual void Update ()
	{
	}

	public virtual void Main ()
	{
	}
}
