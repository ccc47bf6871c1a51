/*
 * Moves an object along world z at machineSpeed and recycles it. Once z reaches 25 it jumps back
 * to z -6 with a random x between -0.9 and 0.9 and a random y between 0 and 0.1.
 */
using System;
using UnityEngine;

[Serializable]
public class MovingLightRandom : MonoBehaviour {

    public float machineSpeed;

    public void Update() {

        transform.Translate(0, 0, machineSpeed*Time.deltaTime, Space.World);
        if (transform.position.z >= (25f))
        {
            float Randy = UnityEngine.Random.Range(0, 0.1f);
            Vector3 pos = transform.position;
            pos.y = Randy;
            transform.position = pos;
            int Randz = -6;
            pos = transform.position;
            pos.z = Randz;
            transform.position = pos;
            float Randx = UnityEngine.Random.Range(-0.9f, 0.9f);
            pos = transform.position;
            pos.x = Randx;
            transform.position = pos;
        }
	}
}
