/*
 * Spawns poi at deployout on a frame-count timer and destroys its own object once its z position
 * passes 1. deployPoi drops by one per frame through int truncation of deltaTime, spawning at 1
 * and resetting at 0.
 */
using System;
[Serializable]
public class swomCollision : UnityEngine.MonoBehaviour
{
    public int deployPoi;
    public UnityEngine.GameObject poi;
    public UnityEngine.Transform deployout;
    public swomCollision()
    {
    }
    public virtual void Awake()
    {
        this.deployPoi = 30;
    }
    public virtual void Update()
    {
        this.deployPoi = (int)(this.deployPoi - 1 * UnityEngine.Time.deltaTime);
        if (this.deployPoi == 1)
        {
            UnityEngine.Object.Instantiate(this.poi, this.deployout.position, this.transform.rotation);
        }
        if (this.deployPoi <= 0)
        {
            this.Reset();
        }
        if (this.transform.position.z > 1)
        {
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
    public virtual void Reset()
    {
        // Integer Range excludes the maximum, so the next cycle lasts between 25 and 49 frames.
        this.deployPoi = UnityEngine.Random.Range(25, 50);
    }
    public virtual void Main()
    {
    }
}
