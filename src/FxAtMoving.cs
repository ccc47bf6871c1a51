/*
 * In Awake, aims this object once at the object tagged player, then moves it forward every frame.
 * It loses health when tagged colliders enter its trigger, spawns the hit prefab for each hit it
 * recognises, and destroys itself once health falls below zero.
 */
using System;

using UnityEngine;

[Serializable]
public class FxAtMoving : MonoBehaviour
{
	public GameObject target;
	public float smooth;
	public int health;
	public GameObject hit;
	public float machineSpeed;

	public FxAtMoving ()
	{
		smooth = 5f;
		machineSpeed = 1.5f;
	}

	public virtual void Awake ()
	{
		// If no object has the player tag, target is null and LookAt fails.
		target = GameObject.FindWithTag("player");
		transform.LookAt(target.transform);
	}

	public virtual void Update ()
	{
		transform.Translate(0,0,machineSpeed*Time.deltaTime );
	}

	public virtual void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "MachineBullet"){health-=1; Instantiate(hit,transform.position,transform.rotation); }
		if (col.gameObject.tag == "player"){health-=99; Instantiate(hit,transform.position,transform.rotation); }
		if (col.gameObject.tag == "BomeBullet"){health-=5; Instantiate(hit,transform.position,transform.rotation);}
		if (col.gameObject.tag == "beam"){health-=5; Instantiate(hit,transform.position,transform.rotation);}
		// With health 3, four MachineBullet hits leave -1 and destroy it. Health 0 dies on the
		// first hit.
		if (health < 0){Destroy (gameObject);}
	}

	public virtual void Main ()
	{
	}
}
