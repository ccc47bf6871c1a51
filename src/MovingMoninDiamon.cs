/*
 * Moves forward at speed. Each instance copies static mmon on Awake, writes its own copy back
 * every frame, and sets both to 6 once x passes 9.
 */
using System;
using UnityEngine;

[Serializable]
public class MovingMoninDiamon : MonoBehaviour {

    public float speed = 2;
    [NonSerialized]
    public static int mmon = 1 ;
    public int mmon2 ;

    public void Awake(){
    
    mmon2 = 1;
    mmon2 = mmon;
    }


	// Update is called once per frame
	public void Update () {
        mmon = mmon2;
        if (transform.position.x > 9)
        {
            mmon2 = 6;
            mmon = 6;
        }
        this.transform.Translate(Vector3.forward * speed * Time.deltaTime);
	}
}
