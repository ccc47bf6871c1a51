/*
 * Moves its object forward each frame and removes it past z = 0.2, with a 50-point score loss and
 * one fewer enemy counted. Its x is kept within -1.3 to 0.5.
 */
using UnityEngine;

[System.Serializable]
public class MovingRandom3 : MonoBehaviour {
	
	public float machineSpeed;
	public virtual void Update ()
	{
		
		transform.Translate(Vector3.forward * machineSpeed * Time.deltaTime);
		
		if(transform.position.z > 0.2)
		{
		GameController.score -= 50;
		GameController.totalEnemies--;
		Destroy(gameObject);
		}
		// Clamping after the move keeps sideways drift in range; for example, x = 0.8 becomes 0.5
		// and x = -2 becomes -1.3.
		var nn = Mathf.Clamp(transform.position.x, -1.3f, 0.5f);
		Vector3 pos = transform.position;
		pos.x = nn;
		transform.position = pos;
	}
	
}
