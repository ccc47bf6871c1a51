/// <summary>
/// Extra hit volume on the boss that writes straight into the shared static health of
/// enemyBossIce1Collision.
/// </summary>
[System.Serializable]
public class enemyBossIceCollision : UnityEngine.MonoBehaviour
{
  public virtual void Update()
  {
  }
  public virtual void OnTriggerEnter(UnityEngine.Collider col)
  {
    if (((UnityEngine.Component) col).gameObject.tag == "MachineBullet") enemyBossIce1Collision.health--;
    if (((UnityEngine.Component) col).gameObject.tag == "BomeBullet" || ((UnityEngine.Component) col).gameObject.tag == "radiusBome")
    {
      enemyBossIce1Collision.health -= 20;
      UnityEngine.Object.Destroy(((UnityEngine.Component) col).gameObject);
    }
    // A beam costs 7 health here, and the beam object is not destroyed.
    if (((UnityEngine.Component) col).gameObject.tag == "beam")
      enemyBossIce1Collision.health -= 7;
  }
  public virtual void Main()
  {
  }
}
