/*
 * Destroys its GameObject once the static counter sentClose or sentClose2 reaches 1, setting that
 * counter back to 0 first. The counters are shared, so whichever instance updates first consumes
 * the signal.
 */
using System;
using UnityEngine;
[Serializable]
public class fadeDestroy : MonoBehaviour
{

    [NonSerialized]
    public static float sentClose;

    [NonSerialized]
    public static float sentClose2;

    public virtual void Update()
    {
        if (sentClose >= 1f)
        {
            sentClose = 0;
            UnityEngine.Object.Destroy(gameObject);
        }
        if (sentClose2 >= 1f)
        {
            sentClose2 = 0;
            UnityEngine.Object.Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
