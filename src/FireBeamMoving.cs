/*
 * Moves this object along world Z at speedBullet units per second and has it removed 2.1 seconds
 * after its first Update.
 */
using System;

using UnityEngine;

[Serializable]
public class FireBeamMoving : MonoBehaviour
{
	public float speedBullet;

	public FireBeamMoving ()
	{
		speedBullet = 2f;
	}

	public virtual void Update ()
	{
		transform.Translate(0,0,speedBullet*Time.deltaTime , Space.World );
		Destroy (gameObject,2.1f);
	}

	public virtual void Main ()
	{
	}
}
