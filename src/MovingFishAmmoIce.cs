/*
 * Aims ammo at the player once when it spawns, then flies straight along that heading at
 * machineSpeed. It is destroyed when it touches the player or when its z passes 1.
 */
using System.Collections;
using System;
using UnityEngine;

[Serializable]
public class MovingFishAmmoIce : MonoBehaviour {

    public float machineSpeed;
    private GameObject gameview;

    public void Awake()
    {
        // Awake runs once, so the aim is fixed at spawn. A player-tagged object must exist then,
        // since FindWithTag returns null otherwise. The local variable shadows the field.
        GameObject gameview = GameObject.FindWithTag("player");
        transform.LookAt(gameview.transform);
    }

    public void Update () {
        transform.Translate(Vector3.forward * machineSpeed * Time.deltaTime);
        if (transform.position.z > 1f)
        {
            Destroy(gameObject);
        }
    }
    /// <summary>
    /// Waits one second, then turns toward the player only while z is below -3.
    /// </summary>
    public IEnumerator waitr()
    {
        //Wait 1 second Position x & direat Target
        yield return new WaitForSeconds(1);
        if(transform.position.z < -3)
        {
            GameObject gameview = GameObject.FindWithTag("player");
            transform.LookAt(gameview.transform);
        }
        if(transform.position.z >= -3)
        {
            transform.LookAt(null);
        }
    }
    public void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "player")
        {
            Destroy(gameObject);
        }
    }
}
