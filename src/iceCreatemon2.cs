/// <summary>
/// Spawns ice monsters one at a time, gated by the shared static tatolicemon. Any value at or below
/// 0 makes Update start moverandom. The coroutine sets the gate to 1 at once, picks the monster,
/// waits 2 seconds, then spawns it slightly above this object as a child, with a birth sound.
/// </summary>
[System.Serializable]
public class iceCreatemon2 : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject[] icemon;
    public UnityEngine.GameObject soundBorn;
    [System.NonSerialized]
    public static int tatolicemon;
    private int monice;

    public virtual void Awake()
    {
        tatolicemon = 0;
        monice = 0;
    }

    public virtual void Update()
    {
        UnityEngine.MonoBehaviour.print( monice );
        if( tatolicemon <= 0 )
        {
            StartCoroutine_Auto( moverandom() );
        }
    }

    public virtual System.Collections.IEnumerator moverandom()
    {
        ++monice;
        if( monice == 1 )
        {
            tatolicemon = 1;
            // Integer Random.Range leaves out the upper bound, so ranmon is 0 or 1 and icemon
            // needs two entries.
            int ranmon = UnityEngine.Random.Range( 0, 2 );
            yield return new UnityEngine.WaitForSeconds( 2 );
            UnityEngine.GameObject clone = (UnityEngine.GameObject) UnityEngine.Object.Instantiate( icemon[ranmon], new UnityEngine.Vector3( transform.position.x, (transform.position.y + 0.06f), transform.position.z ), transform.rotation );
            UnityEngine.Object.Instantiate( soundBorn, transform.position, transform.rotation );
            clone.transform.parent = gameObject.transform;
            monice = 0;
        }
        else
        {
            // A call made during the wait raises monice to 2, is turned back to 1 here and spawns
            // nothing.
            if( monice >= 2 )
            {
                monice = 1;
            }
        }
    }

    public virtual void Main()
    {
    }
}
