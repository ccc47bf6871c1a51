/*
 * Moves an object along its local forward axis at speeddd units per second.
 */
using System;
using UnityEngine;

[Serializable]
public class MovingDirect : MonoBehaviour {

    public float speeddd;
    
    public void Update() => transform.Translate(Vector3.forward*speeddd*Time.deltaTime);
}
