/*
 * Keeps the object at the offset it had from the target at Start, following the target's movement
 * without rotating.
 */
using UnityEngine;

[System.Serializable]
public class CamMove : MonoBehaviour
{
	public CamMove()
	{
	}

	public virtual void Start()
	{
		relativePosition = target.transform.position - transform.position;
	}

	public virtual void Update()
	{
		transform.position = target.transform.position - relativePosition;
	}

	public virtual void Main()
	{
	}
	
	public Transform target;
	public Vector3 relativePosition;
}
