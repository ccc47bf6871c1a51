// Stand-in for the asset-store Joystick script: the type only, since gunRotate declares a field
// of it and never uses it.
public class Joystick : UnityEngine.MonoBehaviour
{
}
