/*
 * Walks a creature forward along its facing. While valuegame is 1 it turns toward a fost-tagged
 * object lying at or below y 0; otherwise it keeps its heading. Touching a fost object destroys it
 * and parents a fresh fost copy above the creature. Touching exit decrements the shared enemy
 * count and removes the creature.
 */
using System;
using UnityEngine;

[Serializable]
public class MovingItem : MonoBehaviour {

    public float machineSpeed;
    public int valuegame;
    private GameObject bb;
    public GameObject fost;


    public void Awake() {
        // Awake adds one to the inspector value, so the default 0 becomes 1 and enables fost
        // seeking.
        valuegame++;
    }

	public void Update () {
		if(valuegame == 1)
        {
            bb = GameObject.FindWithTag ("fost");
            // Needs a fost-tagged object to exist whenever valuegame is 1. When it lies above y 0,
            // the creature does not turn.
            if (bb.transform.position.y <= 0)
            {
                transform.LookAt(bb.transform);
            }
            else
            {
                bb = GameObject.FindWithTag ("exit");
            }
        }else
        {
            bb = GameObject.FindWithTag ("exit");
        }


        // Any y at or above 0 is flattened to 0, while a lower y is left as it is.
        if (transform.position.y >= 0)
        {
            Vector3 pos = transform.position;
            pos.y = 0.0f;
            transform.position = pos;
        }
        this.transform.Translate(Vector3.forward * machineSpeed * Time.deltaTime);
	}

    public void OnTriggerEnter(Collider col){
        if (col.gameObject.tag == "fost") {
            GameObject InstanceFost = (GameObject)Instantiate (fost, new Vector3(transform.position.x,transform.position.y+0.3f,transform.position.z), transform.rotation); 
            InstanceFost.transform.parent = gameObject.transform;
            Destroy(col.gameObject);
        }
        if (col.gameObject.tag == "exit") {
            GameController.totalEnemies--;
            Destroy(gameObject);
        }
    }



    /// <summary>
    /// Setting valuegame to 0 stops fost seeking. The creature faces exit once and keeps walking
    /// that way at 0.65 on later frames.
    /// </summary>
    public void flee(){
        valuegame = 0;
        animation.Play ("idle");
        machineSpeed = 0.65f;
        bb = GameObject.FindWithTag ("exit");
        transform.LookAt(bb.transform);
        transform.Translate (Vector3.forward * machineSpeed * Time.deltaTime);
    }
}
