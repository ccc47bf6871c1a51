/*
 * Flies ammo along its local forward axis and destroys it once z passes 1. Each frame starts a new
 * waitr coroutine, so from one second onward every frame turns the ammo toward the player while
 * its z is below -3.
 */
using System.Collections;
using System;

using UnityEngine;

[Serializable]
public class MovingFishAmmo : MonoBehaviour {

    public float machineSpeed;
    GameObject gameview;

    public void Awake()
    {
    }

    public void Update () {
        StartCoroutine(waitr());
        transform.Translate(Vector3.forward * machineSpeed * Time.deltaTime);
        if (transform.position.z > 1f)
        {
            Destroy(gameObject);
        }
    }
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
    
}
