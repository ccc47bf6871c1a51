/// <summary>
/// Holds the IceMM prefab and spawns it on request: Fire, started by enemyBossIceCollisionFIre,
/// creates two copies at this object's own position and rotation, half a second apart.
/// </summary>
[System.Serializable]
public class enemyBossIceFIre : UnityEngine.MonoBehaviour
{
  public UnityEngine.GameObject IceMM;
  public UnityEngine.Transform outPut;
  public virtual void Update()
  {
  }
  public virtual void OnTriggerEnter(UnityEngine.Collider col)
  {
  }
  public virtual System.Collections.IEnumerator Fire()
  {
    UnityEngine.Object.Instantiate(IceMM, transform.position, transform.rotation);
    yield return new UnityEngine.WaitForSeconds(0.5f);
    UnityEngine.Object.Instantiate(IceMM, transform.position, transform.rotation);
  }
  public virtual void Main()
  {
  }
}
