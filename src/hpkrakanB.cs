/// <summary>
/// Keeps health for one boss arm and lowers it by the tag of whatever enters the trigger: 1 for
/// MachineBullet or player, and 5 for BomeBullet or beam. The hit that first takes health from
/// above 0 to 0 or below breaks the arm. It decrements BossKrakanCollision.armsLeft, sets offarm on
/// turnoffArmB and turnoffArmB1, and spawns explosions at both hands.
/// </summary>
[System.Serializable]
public class hpkrakanB : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// This is public, so an Inspector value can replace 50. At 50, ten 5-point hits take it to
    /// exactly 0 and break the arm.
    /// </summary>
    public int healtharm = 50;
    public UnityEngine.Transform hand2;
    public UnityEngine.Transform hand;
    public UnityEngine.GameObject explosion;
    public UnityEngine.GameObject explosionSound;

    public virtual void Start()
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
            turnoffArmB.offarm = 1;
            turnoffArmB1.offarm = 1;
            UnityEngine.Object.Instantiate( explosion, hand2.position, transform.rotation );
            UnityEngine.Object.Instantiate( explosion, hand.position, transform.rotation );
            UnityEngine.Object.Instantiate( explosionSound, transform.position, transform.rotation );
        }
    }

    public virtual void Main()
    {
    }
}
