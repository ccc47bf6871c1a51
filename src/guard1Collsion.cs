/// <summary>
/// Acts as a pickup that fires when an object tagged player enters its trigger. It calls guardIn on
/// the player's playerCollision component, adds 300 to GameController.score, spawns ItemSound here
/// and destroys itself.
/// </summary>
[System.Serializable]
public class guard1Collsion : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject ItemSound;
    
    public virtual void Update()
    {
        if( GameController.bird == 1 )
        {
        }
    }

    public virtual void OnTriggerEnter( UnityEngine.Collider col )
    {
        if( col.gameObject.tag == "player" )
        {
            ((playerCollision) UnityEngine.GameObject.FindWithTag( "player" ).GetComponent( typeof( playerCollision ) )).guardIn();
            GameController.score += 300;
            UnityEngine.Object.Instantiate( ItemSound, transform.position, transform.rotation );
            UnityEngine.Object.Destroy( gameObject );
        }
    }

    public virtual void Main()
    {
    }
}
