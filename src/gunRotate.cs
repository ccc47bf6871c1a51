[System.Serializable]
public class gunRotate : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject particle;
    public UnityEngine.Transform cameraPivot;
    public UnityEngine.GUITexture joyButton;
    public UnityEngine.Vector2 rotationSpeed = new UnityEngine.Vector2( 50, 25 );
    public Joystick rotateJoystick;
    public float speed = 1;
    public System.Type x = typeof( float );
    public System.Type y = typeof( float );
    private object JoyHitTest;

    public virtual void Awake()
    {
    }

    public virtual void Start()
    {
    }

    /// <summary>
    /// Each touch is tested against the joystick button, and turns the turret by its own delta.
    /// </summary>
    public virtual void Update()
    {
        int i = 0;
        UnityEngine.Touch[] iterator_0 = UnityEngine.Input.touches;
        for( int iterator_1 = iterator_0.Length; i < iterator_1; ++i )
        {
            UnityEngine.Touch x;
            x = iterator_0[i];
            // This keeps only the result for the last touch in the array. shoot() reads it later,
            // so firing depends on that last touch.
            JoyHitTest = joyButton.HitTest( x.position );
            UnityEngine.Vector2 a;
            a = x.deltaPosition;
            if( x.phase == UnityEngine.TouchPhase.Moved )
            {
                if( Boo.Lang.Runtime.RuntimeServices.ToBool( JoyHitTest ) )
                {
                    // Dragging up tilts around X and dragging sideways turns around Y. The amount
                    // is scaled by speed, so a 10-pixel drag turns 10 degrees when speed is 1.
                    transform.Rotate( ((-a.y) * speed), (a.x * speed), 0 );
                }
            }
            if( (x.phase == UnityEngine.TouchPhase.Ended) || (x.phase == UnityEngine.TouchPhase.Canceled) )
            {
                // Lifting or cancelling any touch snaps the turret back to the identity rotation.
                transform.rotation = UnityEngine.Quaternion.Euler( 0, 0, 0 );
            }
        }
    }

    public virtual void shoot()
    {
        // This fires only if the last touch tested in Update was over the joystick button.
        if( Boo.Lang.Runtime.RuntimeServices.ToBool( JoyHitTest ) )
        {
            UnityEngine.Object.Instantiate( particle, transform.position, transform.rotation );
        }
    }

    public virtual void Main()
    {
    }
}
