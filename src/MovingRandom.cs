/*
 * Moves its object forward every frame at machineSpeed units per second. Once z passes 1, it takes
 * 50 from GameController.score, lowers totalEnemies by one and destroys the object.
 */
using UnityEngine;

[System.Serializable]
public class MovingRandom : MonoBehaviour {
	public float machineSpeed;
	public virtual void Update ()
	{
		// An object named FishSword is held at a fixed height before each move.
		if(gameObject.name == "FishSword")
		{
			Vector3 pos = transform.position;
			pos.y = 0.02185225f;
			transform.position = pos;
		}
		transform.Translate(Vector3.forward * machineSpeed * Time.deltaTime);
		if(transform.position.z > 1)
		{
		GameController.score -= 50;
		GameController.totalEnemies--;
		Destroy(gameObject);
		}
	}
	
	/// <summary>
	/// Sets the speed to 10 and moves one frame's worth at once; later Update calls keep that
	/// speed.
	/// </summary>
	public virtual void speed ()
	{
		machineSpeed = 10;
		transform.Translate(Vector3.forward * machineSpeed * Time.deltaTime);  
	}
	
}
