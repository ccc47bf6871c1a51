/*
 * Moves the object forward along its local z at speedPlayer units per second and sideways by
 * device tilt scaled by speedContral; OnEndGame disables it.
 */
using UnityEngine;

[System.Serializable]
public class playerMoveing1 : MonoBehaviour
{

	public float speedContral = 10f;

	public int speedPlayer;

	public virtual void Start()
	{
	}

	public virtual void OnEndGame()
	{
		enabled = false;
	}

	public virtual void Update()
	{

		{


			transform.Translate(0, 0, speedPlayer * Time.deltaTime);

			Vector2 forward = Vector2.zero;

			forward.x = Input.acceleration.y;
			if (forward.sqrMagnitude > 1)
				forward.Normalize();
			forward *= Time.deltaTime;
			transform.Translate(forward * speedContral);
		}
	}

	public virtual void LastUpdate()
	{
	}

	public void Main()
	{
	}
}
