/*
 * Spawns poi at deployout on a frame-count timer: first after nine frames, then every hundred
 * frames.
 */
using System;
[Serializable]
public class eggstart : UnityEngine.MonoBehaviour
{
    public int deployPoi;
    public UnityEngine.GameObject poi;
    public UnityEngine.Transform deployout;
    public int timedz;
    public eggstart()
    {
    }
    public virtual void Awake()
    {
        this.timedz = (int)UnityEngine.Time.deltaTime;
        this.deployPoi = 10;
    }
    public virtual void Update()
    {
        // Casting to int truncates, so with deltaTime 0.016 the value 10 becomes 9.984 and then 9,
        // one step per frame while deltaTime is between 0 and 1.
        this.deployPoi = (int)(this.deployPoi - 1 * UnityEngine.Time.deltaTime);
        if (this.deployPoi == 1)
        {
            UnityEngine.Object.Instantiate(this.poi, this.deployout.position, this.transform.rotation);
        }
        if (this.deployPoi <= 0)
        {
            this.Reset();
        }
    }
    public virtual void Reset()
    {
        this.timedz = (int)UnityEngine.Time.deltaTime;
        // Starting again from 100 means a spawn at value 1 comes 100 frames after the previous
        // one.
        this.deployPoi = 100;
    }
    public virtual void Main()
    {
    }
}
