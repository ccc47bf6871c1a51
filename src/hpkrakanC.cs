/// <summary>
/// Keeps health for one boss arm, costing 1 per MachineBullet or player hit and 5 per BomeBullet or
/// beam hit. The first hit that takes health from above 0 to 0 or below breaks the arm. It
/// decrements BossKrakanCollision.armsLeft, sets offarm on turnoffArmC and turnoffArmC1, and spawns
/// explosions at both hands plus a sound.
/// </summary>
[System.Serializable]
public class hpkrakanC : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// This is public, so an Inspector value can replace 50. At 50, a 5-point hit at health 3 gives
    /// -2 and still breaks the arm.
    /// </summary>
    public int healtharm = 50;
    public UnityEngine.Transform hand2;
    public UnityEngine.Transform hand;
    public UnityEngine.GameObject explosion;
    public UnityEngine.GameObject explosionSound;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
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
            BossKrakanCollision.armsLeft--;
            turnoffArmC.offarm = 1;
            turnoffArmC1.offarm = 1;
            UnityEngine.Object.Instantiate( explosion, hand2.position, transform.rotation );
            UnityEngine.Object.Instantiate( explosion, hand.position, transform.rotation );
            UnityEngine.Object.Instantiate( explosionSound, transform.position, transform.rotation );
        }
    }

    public virtual void Main()
    {
    }
}
