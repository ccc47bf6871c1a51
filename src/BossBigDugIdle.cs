/*
 * Each frame slides the object along x between 0 and 4, one sweep per 40 seconds.
 */
using UnityEngine;

[System.Serializable]
public class BossBigDugIdle : MonoBehaviour
{
	public BossBigDugIdle()
	{
	}

	public virtual void Update()
	{
		transform.position = new Vector3(Mathf.PingPong(0.1f * Time.time, 4), transform.position.y, transform.position.z);
	}

	public virtual void Main()
	{
	}
	
}
