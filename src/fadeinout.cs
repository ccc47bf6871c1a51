/*
 * Fades the targer renderer's white material from alpha 1 toward 0.2 at 0.4 per second. It then
 * snaps back to 1 and repeats, a cycle of about two seconds.
 */
using System;
[Serializable]
public class fadeinout : UnityEngine.MonoBehaviour
{
    public UnityEngine.Renderer targer;
    public float num;
    public fadeinout()
    {
    }
    public virtual void Update()
    {
        this.num -= 0.4f * UnityEngine.Time.deltaTime;
        if (this.num < 0.2f)
        {
            this.count();
        }
        this.targer.material.color = new UnityEngine.Color(1, 1, 1, this.num);
    }
    public virtual void Awake()
    {
        this.num = 1;
    }
    public virtual void count()
    {
        this.num = 1;
    }
    public virtual void Main()
    {
    }
}
