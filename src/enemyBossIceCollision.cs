/// <summary>
/// Applies hits on this collider to the static health shared with enemyBossIce1Collision, so damage
/// here counts toward that boss's death check.
/// </summary>
[System.Serializable]
public class enemyBossIceCollision : UnityEngine.MonoBehaviour
{
  public virtual void Update()
  {
  }
  public virtual void OnTriggerEnter(UnityEngine.Collider col)
  {
    if (col.gameObject.tag == "MachineBullet") enemyBossIce1Collision.health--;
    if (col.gameObject.tag == "BomeBullet" || col.gameObject.tag == "radiusBome")
    {
      enemyBossIce1Collision.health -= 20;
      UnityEngine.Object.Destroy(col.gameObject);
    }
    // Beams cost 7 health but, unlike bombs, are not destroyed.
    if (col.gameObject.tag == "beam")
      enemyBossIce1Collision.health -= 7;
  }
  public virtual void Main()
  {
  }
}
