/*
 * Moves the object down its local y axis at a speed picked anew each frame between 0.1 and 1 per
 * second. It destroys the object once world y falls below 0.
 */
using System;
[Serializable]
public class y0destroy : UnityEngine.MonoBehaviour
{
    public y0destroy()
    {
    }
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        var num = UnityEngine.Random.Range(0.1f, 1f);
        this.transform.Translate(0, -num * UnityEngine.Time.deltaTime, 0);
        if (this.transform.position.y < 0)
        {
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
    public virtual void Main()
    {
    }
}
