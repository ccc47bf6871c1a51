/*
 * Moves an object along world x at speed while ControlSubmon.dontDamage is false and the shared ab
 * is at most 1. When dontDamage is true it stays put. Every Awake resets ab to 1 for all
 * instances.
 */
using System;
using UnityEngine;

[Serializable]
public class MovingMoninDiamonRay : MonoBehaviour {

    public float speed = 2;
    [NonSerialized]
    public static int ab ;
    public GameObject foundP;

    public void Awake() => ab = 1;

    // Update is called once per frame
    public void Update()
    {
        if (ControlSubmon.dontDamage == false && ab <= 1)
        {
            move2();
            
        }
        if (ControlSubmon.dontDamage)
        {
            move();
        
        }

    }

    public void move()
    {
        // Translating by a zero vector leaves the position unchanged.
        this.transform.Translate(new Vector3(0,0,0));
    }

    public void move2()
    {
        this.transform.Translate(speed * Time.deltaTime, 0, 0, Space.World);
    }
}
