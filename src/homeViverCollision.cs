/// <summary>
/// Keeps health for one enemy and destroys it once health falls below 0. OnTriggerEnter lowers
/// health by the tag of what entered and spawns hit or explosion effects. It then runs the kill
/// check: the collider is switched off, points go to GameController.score, pointsGui is spawned at
/// the viewport position and the object is destroyed. dropQuest spawns one of the first three Item
/// entries. OnCollisionEnter spawns an explosion and a sound on any physics collision.
/// </summary>
[System.Serializable]
public class homeViverCollision : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject explosion;
    public UnityEngine.GameObject hit;
    public UnityEngine.GameObject hitbeam;
    public UnityEngine.GameObject explosionSound;
    public int points;
    public UnityEngine.GameObject pointsGui;
    /// <summary>
    /// From 3, four MachineBullet hits are needed to kill (3, 2, 1, 0, -1), since only -1 passes
    /// the below-zero test.
    /// </summary>
    public int health = 3;
    public int shell = 10;
    public UnityEngine.GameObject[] Item;
    private int starQ;

    public virtual void Awake()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter( UnityEngine.Collider col )
    {
        // A kill turns the collider off, so later triggers of the same step count nothing.
        if( !collider.enabled ) return;
        if( col.gameObject.tag == "MachineBullet" )
        {
            health--;
            UnityEngine.Object.Instantiate( hit, transform.position, transform.rotation );
            UnityEngine.Object.Instantiate( explosionSound, transform.position, transform.rotation );
        }
        if( col.gameObject.tag == "player" )
        {
            // From the default of 3, this gives 3 - 99 = -96, so a player touch kills at once.
            health -= 99;
            UnityEngine.Object.Instantiate( explosion, transform.position, transform.rotation );
            UnityEngine.Object.Instantiate( explosionSound, transform.position, transform.rotation );
        }
        if( col.gameObject.tag == "BomeBullet" )
        {
            // From 3, a single bomb hit gives -2, which passes the kill test below.
            health -= 5;
            UnityEngine.Object.Instantiate( explosion, transform.position, transform.rotation );
            UnityEngine.Object.Instantiate( explosionSound, transform.position, transform.rotation );
        }
        if( col.gameObject.tag == "beam" )
        {
            // Beam damage matches bomb damage; only the spawned effect differs.
            health -= 5;
            UnityEngine.Object.Instantiate( hitbeam, transform.position, transform.rotation );
            UnityEngine.Object.Instantiate( explosionSound, transform.position, transform.rotation );
        }
        // This is checked after every trigger, so a single hit of any tag can score and destroy.
        // Points are added once because the collider is turned off here.
        if( health < 0 )
        {
            collider.enabled = false;
            UnityEngine.Object.Instantiate( explosion, transform.position, transform.rotation );
            UnityEngine.Object.Instantiate( explosionSound, transform.position, transform.rotation );
            GameController.score += points;
            // The viewport x and y run from 0 to 1 across the screen, and they become the spawned
            // object's position with z set to 0.
            UnityEngine.Vector3 screenPos = UnityEngine.Camera.main.WorldToViewportPoint( transform.position );
            UnityEngine.Object.Instantiate( pointsGui, new UnityEngine.Vector3( screenPos.x, screenPos.y, 0 ), transform.rotation );
            UnityEngine.Object.Destroy( gameObject );
        }
    }

    public virtual void dropQuest()
    {
        // Integer Random.Range leaves out its upper bound, so y is 0, 1 or 2 and Item needs at
        // least three entries.
        int y = UnityEngine.Random.Range( 0, 3 );
        UnityEngine.Object.Instantiate( Item[y], transform.position, transform.rotation );
    }

    public virtual void OnCollisionEnter( UnityEngine.Collision collisionInfo )
    {
        UnityEngine.MonoBehaviour.print( "No longer in contact with " + collisionInfo.transform.name );
        UnityEngine.Object.Instantiate( explosion, transform.position, transform.rotation );
        UnityEngine.Object.Instantiate( explosionSound, transform.position, transform.rotation );
    }

    public virtual void Main()
    {
    }
}
