/// <summary>
/// Keeps health for one boss arm and breaks it once. OnTriggerEnter is a coroutine. A player hit
/// switches the collider off for 3 seconds before the remaining tag checks and the break test run,
/// and it uses the health captured before the wait. On the break, BossKrakanCollision.armsLeft is
/// set to -1, offarm is set on turnoffArm and turnoffArm1, and explosions spawn at both hands.
/// </summary>
[System.Serializable]
public class hpkrakan : UnityEngine.MonoBehaviour
{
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
        // Clamping to 0 cannot trigger a second break, because the break test also needs the
        // pre-hit health to be above 0.
        if( healtharm < 0 )
        {
            healtharm = 0;
        }
    }

    public virtual System.Collections.IEnumerator OnTriggerEnter( UnityEngine.Collider col )
    {
        int before = healtharm;
        if( col.gameObject.tag == "MachineBullet" )
        {
            healtharm--;
        }
        // Because of the wait, a player hit that takes health to 0 or below breaks the arm only
        // after the 3 seconds.
        if( col.gameObject.tag == "player" )
        {
            healtharm--;
            collider.enabled = false;
            yield return new UnityEngine.WaitForSeconds( 3 );
            collider.enabled = true;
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
            BossKrakanCollision.armsLeft = -1;
            turnoffArm.offarm = 1;
            turnoffArm1.offarm = 1;
            UnityEngine.Object.Instantiate( explosion, hand2.position, transform.rotation );
            UnityEngine.Object.Instantiate( explosion, hand.position, transform.rotation );
            UnityEngine.Object.Instantiate( explosionSound, transform.position, transform.rotation );
        }
    }

    public virtual void Main()
    {
    }
}
