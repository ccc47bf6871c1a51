/// <summary>
/// Keeps health for one boss arm. A hit from MachineBullet or player costs 1, and a hit from
/// BomeBullet or beam costs 5. The hit that first takes health from above 0 to 0 or below breaks
/// the arm. It writes BossKrakanCollision.armsLeft, sets offarm on turnoffArmA and turnoffArmA1,
/// and spawns explosions at both hands plus a sound.
/// </summary>
[System.Serializable]
public class hpkrakanA : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// From 100, the arm breaks after 20 bomb or beam hits (100 - 5×20 = 0) or after 100
    /// single-point hits.
    /// </summary>
    private int healtharm = 100;
    public UnityEngine.Transform hand2;
    public UnityEngine.Transform hand;
    public UnityEngine.GameObject explosion;
    public UnityEngine.GameObject explosionSound;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // After the break, health is clamped to 0, so the pre-hit value is 0 on later hits and the
        // break test stays false.
        if( healtharm < 0 )
        {
            healtharm = 0;
        }
    }

    public virtual void OnTriggerEnter( UnityEngine.Collider col )
    {
        int before = healtharm;
        if( col.gameObject.tag == "MachineBullet" )
        {
            healtharm--;
        }
        if( col.gameObject.tag == "player" )
        {
            healtharm--;
        }
        if( col.gameObject.tag == "BomeBullet" )
        {
            healtharm -= 5;
        }
        if( col.gameObject.tag == "beam" )
        {
            healtharm -= 5;
        }
        // The arm breaks once, on the hit that takes its health to 0 or below.
        if( healtharm <= 0 && before > 0 )
        {
            // Sets armsLeft to -1 outright, matching hpkrakan, not a decrement.
            BossKrakanCollision.armsLeft = -1;
            turnoffArmA.offarm = 1;
            turnoffArmA1.offarm = 1;
            UnityEngine.Object.Instantiate( explosion, hand2.position, transform.rotation );
            UnityEngine.Object.Instantiate( explosion, hand.position, transform.rotation );
            UnityEngine.Object.Instantiate( explosionSound, transform.position, transform.rotation );
        }
    }

    public virtual void Main()
    {
    }
}
