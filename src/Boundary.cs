/*
 * Serializable min and max 2D vector pair, editable in the Unity inspector.
 */
using System;
using UnityEngine;

[Serializable]
public class Boundary 
{
	public Vector2 min;
    public Vector2 max;
}
