/// <summary>
/// Turns this object by touch drags on a joystick button and spawns the particle object when
/// shooting. Update goes through every current touch and tests each one against joyButton. It
/// rotates by the drag of a moving touch on the button, and it resets rotation to identity when a
/// touch ends or is canceled. shoot reads JoyHitTest as the last touch of the latest Update left
/// it.
/// </summary>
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
    private bool JoyHitTest;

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
        UnityEngine.Touch[] touches = UnityEngine.Input.touches;
        for( int i = 0; i < touches.Length; ++i )
        {
            UnityEngine.Touch touch = touches[i];
            // Each touch overwrites this, so with several touches only the last one's result stays
            // for shoot.
            JoyHitTest = joyButton.HitTest( touch.position );
            UnityEngine.Vector2 delta = touch.deltaPosition;
            if( touch.phase == UnityEngine.TouchPhase.Moved )
            {
                if( JoyHitTest )
                {
                    // Touch deltas are in pixels and Rotate takes degrees, so with speed 1 a
                    // 10-pixel upward drag pitches by -10 and a 10-pixel sideways drag yaws by 10.
                    transform.Rotate( -delta.y * speed, delta.x * speed, 0 );
                }
            }
            if( touch.phase == UnityEngine.TouchPhase.Ended || touch.phase == UnityEngine.TouchPhase.Canceled )
            {
                transform.rotation = UnityEngine.Quaternion.Euler( 0, 0, 0 );
            }
        }
    }

    public virtual void shoot()
    {
        if( JoyHitTest )
        {
            UnityEngine.Object.Instantiate( particle, transform.position, transform.rotation );
        }
    }

    public virtual void Main()
    {
    }
}
