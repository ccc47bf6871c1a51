/*
 * Moves its object forward at speed 1 until z passes -2.350429, then sets the speed to 0 so it
 * stops there. Its x stays within -1.3 to 0.5, and past z = 1 it costs 50 score and is destroyed.
 */
using UnityEngine;

[System.Serializable]
public class MovingRandom4 : MonoBehaviour {
	
	public float machineSpeed;
	public virtual void Update ()
	{
		transform.Translate(Vector3.forward * machineSpeed * Time.deltaTime);
		
		// The speed chosen here applies to the next frame's move; at exactly -2.350429 neither
		// test holds and the speed is left as it was.
		if(transform.position.z < -2.350429f)	machineSpeed = 1;
		
		if(transform.position.z > -2.350429f)	machineSpeed = 0;
		
		if(transform.position.z > 1)
		{
		GameController.score -= 50;
		GameController.totalEnemies--;
		Destroy(gameObject);
		}
		var nn = Mathf.Clamp(transform.position.x, -1.3f, 0.5f);
		Vector3 pos = transform.position;
		pos.x = nn;
		transform.position = pos;
	}
	
	
}
