/*
 * Flies ammo along its local forward axis at machineSpeed and destroys it once z passes 1.
 */
using System.Collections;
using System;

using UnityEngine;

[Serializable]
public class MovingFishAmmoDirect : MonoBehaviour {

    public float machineSpeed;
    GameObject gameview;

    public void Awake()
    {
    }

    public void Update () {
        transform.Translate(Vector3.forward * machineSpeed * Time.deltaTime);
        if (transform.position.z > 1f)
        {
            Destroy(gameObject);
        }
    }
    /// <summary>
    /// Waits one second, then turns toward the player-tagged object if z is below -3. Being an
    /// iterator, it runs only when started as a coroutine.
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
    
}
