/*
 * When a collider tagged player or floor enters the trigger, spawns soundeat at this position and
 * starts the camera's CamShanke2 coroutine.
 */
using System;
[Serializable]
public class quarker : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject soundeat;
    public quarker()
    {
    }
    public virtual void Awake()
    {
    }
    public virtual void Update()
    {
    }
    public virtual void OnTriggerEnter(UnityEngine.Collider col)
    {
        if (col.gameObject.tag == "player" || col.gameObject.tag == "floor")
        {
            UnityEngine.Object.Instantiate(this.soundeat, this.transform.position, this.transform.rotation);
            // Requires an object tagged MainCamera that has a cam component.
            cam shaker = UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent<cam>();
            // The coroutine is started on the camera's component, so it runs under that object
            // rather than this one.
            shaker.StartCoroutine_Auto(shaker.CamShanke2());
        }
    }
    public virtual void Main()
    {
    }
}
