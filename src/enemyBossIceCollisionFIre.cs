/// <summary>
/// When an object tagged BossIce enters this trigger, the Fire coroutine starts on the
/// enemyBossIceFIre found by tag icemissile, then half a second later on the one tagged
/// icemissile5.
/// </summary>
[System.Serializable]
public class enemyBossIceCollisionFIre : UnityEngine.MonoBehaviour
{
  public virtual void Update()
  {
  }
  public virtual System.Collections.IEnumerator OnTriggerEnter(UnityEngine.Collider col)
  {
    if (col.gameObject.tag == "BossIce")
    {
      // Started on the found component, so the coroutine runs under that object.
      UnityEngine.GameObject.FindWithTag("icemissile").GetComponent<enemyBossIceFIre>().StartCoroutine_Auto(UnityEngine.GameObject.FindWithTag("icemissile").GetComponent<enemyBossIceFIre>().Fire());
      yield return new UnityEngine.WaitForSeconds(0.5f);
      UnityEngine.GameObject.FindWithTag("icemissile5").GetComponent<enemyBossIceFIre>().StartCoroutine_Auto(UnityEngine.GameObject.FindWithTag("icemissile5").GetComponent<enemyBossIceFIre>().Fire());
    }
  }
  public virtual void Main()
  {
  }
}
