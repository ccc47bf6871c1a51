/*
 * Flies ammo forward at machineSpeed and re-aims it at the player on every frame it spends between
 * z -7 and -6. After it leaves that band it keeps its last heading, and it is destroyed once z
 * passes 1.
 */
using System;

using UnityEngine;

[Serializable]
public class MovingFishAmmoblack : MonoBehaviour {

    public float machineSpeed;
	    private GameObject gameview;

    public void Awake()
    {
    }

    public void Update () {
        transform.Translate(Vector3.forward * machineSpeed * Time.deltaTime);

        // Both bounds are strict, so aiming happens only inside the open band from -7 to -6.
        if (transform.position.z > -7)
	    {				
             if (transform.position.z < -6)//baseZ line
             {
                 waitr();
             }
        }

        if (transform.position.z > 1f)
        //Destroy Ammo
        {
            Destroy(gameObject);
        }
    }

    public void waitr()
    {
		    //search gameview is player
	    	gameview = GameObject.FindWithTag("player");
            
            transform.LookAt(gameview.transform);//look player
    }
    public void seoo()
    {
		gameview = GameObject.FindWithTag("null");

            transform.LookAt(null);
    }
    
}
