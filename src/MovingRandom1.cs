/*
 * Each frame, a FishSword object is held at a fixed height and objects below y = 0 rise at one
 * unit per second once z reaches -12. The object then moves forward in its own space, and past z =
 * 1 it costs 50 score and is destroyed.
 */
using UnityEngine;

	[System.Serializable]
public class MovingRandom1 : MonoBehaviour {
	public float machineSpeed;
	public virtual void Update ()
	{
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
		transform.Translate(Vector3.forward * machineSpeed * Time.deltaTime,Space.Self);
		if(transform.position.z > 1)
		{
		GameController.score -= 50;
		GameController.totalEnemies--;
		Destroy(gameObject);
		}
	}
	
}
