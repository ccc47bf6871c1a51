/// <summary>
/// Spawns ice monsters one at a time, gated by the shared static tatolicemon. When it is 0, Update
/// starts moverandom. That coroutine at once sets the gate to 1, waits 2 seconds, then spawns a
/// monster just above this object as a child, along with a birth sound. Another spawn starts only
/// after something sets tatolicemon back to 0.
/// </summary>
[System.Serializable]
public class iceCreatemon : UnityEngine.MonoBehaviour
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
        UnityEngine.MonoBehaviour.print( tatolicemon );
        if( tatolicemon == 0 )
        {
            StartCoroutine_Auto( moverandom() );
        }
    }

    public virtual System.Collections.IEnumerator moverandom()
    {
        // Integer Random.Range leaves out its upper bound, so ranmon is always 0 and only
        // icemon[0] is spawned.
        int ranmon = UnityEngine.Random.Range( 0, 1 );
        ++monice;
        if( monice == 1 )
        {
            tatolicemon = 1;
            yield return new UnityEngine.WaitForSeconds( 2 );
            UnityEngine.GameObject clone = (UnityEngine.GameObject) UnityEngine.Object.Instantiate( icemon[ranmon], new UnityEngine.Vector3( transform.position.x, (transform.position.y + 0.06f), transform.position.z ), transform.rotation );
            UnityEngine.Object.Instantiate( soundBorn, transform.position, transform.rotation );
            clone.transform.parent = gameObject.transform;
            monice = 0;
        }
        else
        {
            // If the gate returns to 0 during the 2-second wait, the new call sees monice at 2,
            // sets it back to 1 and spawns nothing.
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
