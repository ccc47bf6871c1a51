/*
 * Keeps requesting the idle animation while at rest. When a collider tagged player or enemy2
 * enters the trigger, it spawns soundeat here and plays the at animation across two one-second
 * waits. The shared atWork flag links the two paths: OnTriggerEnter sets it to 1 so Update stops
 * asking for idle, and the coroutine puts it back to 0 afterwards.
 */
using System;
[Serializable]
public class eaterCollision : UnityEngine.MonoBehaviour
{
    public int atWork;
    public UnityEngine.GameObject soundeat;
    public eaterCollision()
    {
    }
    public virtual void Awake()
    {
        this.atWork = 0;
    }
    public virtual void Update()
    {
        if (this.atWork == 0)
        {
            this.animation.Play("idle");
        }
    }
    public virtual System.Collections.IEnumerator OnTriggerEnter(UnityEngine.Collider col)
    {
        if (col.gameObject.tag == "player" || col.gameObject.tag == "enemy2")
        {
            this.atWork = 1;
            UnityEngine.Object.Instantiate(this.soundeat, this.transform.position, this.transform.rotation);
            if (this.atWork == 1)
            {
                this.animation.Play("at");
                yield return new UnityEngine.WaitForSeconds(1);
                this.animation.Play("at");
                yield return new UnityEngine.WaitForSeconds(1);
                // Only after this reset does Update resume playing idle on the next frame.
                this.atWork = 0;
            }
        }
    }
    public virtual void Main()
    {
    }
}
