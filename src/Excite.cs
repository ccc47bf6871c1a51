/*
 * An empty Unity component whose Awake and Main do nothing.
 */
using System;

using UnityEngine;

[Serializable]
public class Excite : MonoBehaviour
{
	public virtual void Awake ()
	{
	}

	public virtual void Main ()
	{
	}
}
