/*
 * Destroys its own GameObject destroyTime seconds after Start runs. The delay is five seconds
 * unless the inspector sets another value.
 */
using System;
using UnityEngine;
[Serializable]
public class destroyThisTimed : MonoBehaviour
{

    public float destroyTime;

    public destroyThisTimed()
    {
        destroyTime = 5f;
    }
    public virtual void Start()
    {
        UnityEngine.Object.Destroy(gameObject, destroyTime);
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
