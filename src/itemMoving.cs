/// <summary>
/// Each frame, pins world y to a fixed height, moves forward along local z at speedBullet units per
/// second, and destroys the object once world z passes 1.
/// </summary>
[System.Serializable]
public class itemMoving : UnityEngine.MonoBehaviour
{
    public float speedBullet = 2f;

    public virtual void Update()
    {
        UnityEngine.Vector3 vector = transform.position;
        transform.position = new UnityEngine.Vector3( vector.x, 0.06193703f, vector.z );
        transform.Translate( 0, 0, (speedBullet * UnityEngine.Time.deltaTime) );
        if( transform.position.z > 1f )
        {
            UnityEngine.Object.Destroy( gameObject );
        }
    }

    public virtual void Main()
    {
    }
}
