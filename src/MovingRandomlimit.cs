/*
 * Moves its object forward each frame and, once z reaches -12, lifts it at one unit per second
 * while it is below y = 0. Any height above zero is removed, and past z = 0.5 the object costs 50
 * score, lowers totalEnemies and is destroyed.
 */
using UnityEngine;

	[System.Serializable]
public class MovingRandomlimit : MonoBehaviour {
	public float machineSpeed;
	public virtual void Update ()
	{
		
		// This height is above zero, so the snap below sets a FishSword object's y back to 0 in
		// the same frame.
		if(gameObject.name == "FishSword")
		{
			Vector3 pos = transform.position;
			pos.y = 0.02185225f;
			transform.position = pos;
		}
		if(transform.position.z >= -12)
		{
			if(transform.position.y < 0) transform.Translate (0,1 * Time.deltaTime,0);
		}
		// A lift that overshoots zero within one frame ends at exactly y = 0.
		if(transform.position.y > 0){
		Vector3 ground = transform.position;
		ground.y = 0;
		transform.position = ground;
		}
		transform.Translate(Vector3.forward * machineSpeed * Time.deltaTime);
		if(transform.position.z > 0.5)
		{
		GameController.score -= 50;
		GameController.totalEnemies--;
		Destroy(gameObject);
		}
	}
	
}
