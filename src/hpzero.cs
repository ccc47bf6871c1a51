/// <summary>
/// hpdown stores an active object found with tag enemy1 in ggga and prints a debug line. Nothing
/// here reads health.
/// </summary>
[System.Serializable]
public class hpzero : UnityEngine.MonoBehaviour
{
    public int health;
    public UnityEngine.GameObject ggga;

    public virtual void hpdown()
    {
        ggga = UnityEngine.GameObject.FindWithTag( "enemy1" );
        UnityEngine.MonoBehaviour.print( "ss" );
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
