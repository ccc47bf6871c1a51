/*
 * Moves a bird along world x at a speed shared by all birds, pinned to a fixed y and z. At x 6 it
 * decrements GameController.bird and destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class MovingBird : MonoBehaviour {

    [NonSerialized]
    public static float birdSpeed = 0.5f;

	public void Update () 
	{
		transform.Translate(birdSpeed*Time.deltaTime, 0, 0, Space.World);
        Vector3 pos = transform.position;
        pos.y = 2.18928f;
        transform.position = pos;
        float speedZ = -4.254218f;
        pos = transform.position;
        pos.z = speedZ;
        transform.position = pos;
		if (transform.position.x >= 6)
        {
            GameController.bird--;
            Destroy(gameObject);
        }
	}
}
