/// <summary>
/// Spawns JellyGP at a fixed point on Awake. It respawns JellyGP there after
/// enemyJellyCollision.liveColeo has spent 20 seconds at 0 or below, since countdown runs from 300
/// to 280. resetTe then restores 300.
/// </summary>
[System.Serializable]
public class jellyCall : UnityEngine.MonoBehaviour
{
    private float countdown;
    private int unlockE;
    public UnityEngine.GameObject JellyGP;

    public virtual void Awake()
    {
        unlockE = 0;
        countdown = 300f;
        UnityEngine.Object.Instantiate( JellyGP, new UnityEngine.Vector3( 1.488305f, 0.004349947f, (-1.998515f) ), transform.rotation );
    }

    public virtual void Update()
    {
        if( enemyJellyCollision.liveColeo < 0 )
        {
            enemyJellyCollision.liveColeo = 0;
        }
        // The countdown is not reset when liveColeo rises again, so time spent at 0 across
        // separate spells adds up toward the 20 seconds.
        if( enemyJellyCollision.liveColeo <= 0 )
        {
            timee();
        }
    }

    public virtual void timee()
    {
        countdown -= (1 * UnityEngine.Time.deltaTime);
        if( countdown <= 280f )
        {
            UnityEngine.Object.Instantiate( JellyGP, new UnityEngine.Vector3( 1.488305f, 0.004349947f, (-1.998515f) ), transform.rotation );
            resetTe();
        }
    }

    public virtual void resetTe()
    {
        countdown = 300f;
    }

    public virtual void Main()
    {
    }
}
