/*
 * An empty Unity component whose Update and Main do nothing.
 */
using System;

using UnityEngine;

[Serializable]
public class Explose : MonoBehaviour
{
	public virtual void Update ()
	{
	}

	public virtual void Main ()
	{
	}
}
