/// <summary>
/// Keeps health for one arm that takes damage only while BossKrakanCollision.health is below 299. A
/// MachineBullet or player hit costs 1 and a BomeBullet hit costs 5. The first hit that takes
/// health from above 0 to 0 or below sets offarm on turnoffArm1Pu and turnoffArmPu and spawns
/// explosions at both hands plus a sound.
/// </summary>
[System.Serializable]
public class kamPu1 : UnityEngine.MonoBehaviour
{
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
        // At 299 or above, every hit leaves healtharm unchanged, so the break test below cannot
        // pass.
        if( BossKrakanCollision.health < 299 )
        {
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
                // Beam hits do 30 here. From 50, the second beam hit takes it to -10.
                healtharm -= 30;
            }
        }
        // The arm breaks once, on the hit that takes its health to 0 or below.
        if( healtharm <= 0 && before > 0 )
        {
            // Unlike the other arms, this break leaves BossKrakanCollision.armsLeft untouched.
            turnoffArm1Pu.offarm = 1;
            turnoffArmPu.offarm = 1;
            UnityEngine.Object.Instantiate( explosion, hand2.position, transform.rotation );
            UnityEngine.Object.Instantiate( explosion, hand.position, transform.rotation );
            UnityEngine.Object.Instantiate( explosionSound, transform.position, transform.rotation );
        }
    }

    public virtual void Main()
    {
    }
}
