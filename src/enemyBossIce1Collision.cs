/// <summary>
/// Boss controller for the ice boss. Health, damage and hpbar are static, so every collider script
/// on the boss and any HUD share one value, and a second instance would overwrite it.
/// </summary>
[System.Serializable]
public class enemyBossIce1Collision : UnityEngine.MonoBehaviour
{
  public UnityEngine.GameObject explosion;
  public UnityEngine.GameObject[] fireout;
  public UnityEngine.Transform bomeRoot;
  public UnityEngine.Transform bomeRoot1;
  public UnityEngine.Transform bomeRoot2;
  public UnityEngine.Transform bomeRoot3;
  public UnityEngine.GameObject explosionSound;
  public int points;
  public UnityEngine.GameObject pointsGui;
  [System.NonSerialized]
  static public int health;
  public UnityEngine.GameObject[] Item;
  [System.NonSerialized]
  static public int damage;
  private int starQ;
  private int attackStep;
  [System.NonSerialized]
  static public float hpbar;
  public int timew;
  public UnityEngine.GameObject bowl;
  public int ffo;
  public bool dieboolean;
  /// <summary>
  /// Awake hides all six emitters and resets health to 500 each time a boss instance wakes, because
  /// the static health would otherwise carry over from an earlier boss.
  /// </summary>
  public virtual void Awake()
  {
    ffo = 0;
    fireout[0].active = false;
    fireout[1].active = false;
    fireout[2].active = false;
    fireout[3].active = false;
    fireout[4].active = false;
    fireout[5].active = false;
    attackStep = 0;
    health = 500;
    animation.Play("start");
    // animstart runs here while timew still holds its default, so attackStep only advances if timew is
    // zero at that moment. That happens before the assignment of 10 below.
    animstart();
    timew = 10;
  }
  public virtual void animstart()
  {
    if (timew == 0) attackStep++;
  }
  /// <summary>
  /// Each animN coroutine sets which of the six emitters are live, plays one clip, waits, then
  /// starts the next step. The cycle runs anim1 through anim10, and after that anim5 onward is
  /// driven from Update by attackStep.
  /// </summary>
  public virtual System.Collections.IEnumerator anim1()
  {
    fireout[0].active = false;
    fireout[1].active = false;
    fireout[2].active = false;
    fireout[3].active = false;
    fireout[4].active = false;
    fireout[5].active = false;
    animation.PlayQueued("idle");
    yield return new UnityEngine.WaitForSeconds(5.6f);
    UnityEngine.Object.Instantiate(bowl, transform.position, transform.rotation);
    yield return new UnityEngine.WaitForSeconds(5);
    StartCoroutine_Auto(anim2());
  }
  public virtual System.Collections.IEnumerator anim2()
  {
    fireout[0].active = true;
    fireout[1].active = false;
    fireout[2].active = false;
    fireout[3].active = false;
    fireout[4].active = false;
    fireout[5].active = false;
    animation.Play("atL");
    yield return new UnityEngine.WaitForSeconds(5);
    StartCoroutine_Auto(anim3());
  }
  public virtual System.Collections.IEnumerator anim3()
  {
    fireout[0].active = false;
    fireout[1].active = true;
    fireout[2].active = false;
    fireout[3].active = false;
    fireout[4].active = false;
    fireout[5].active = false;
    animation.Play("atR");
    yield return new UnityEngine.WaitForSeconds(8);
    StartCoroutine_Auto(anim4());
  }
  public virtual System.Collections.IEnumerator anim4()
  {
    fireout[0].active = false;
    fireout[1].active = false;
    fireout[2].active = false;
    fireout[3].active = true;
    fireout[4].active = false;
    fireout[5].active = false;
    animation.Play("atdown");
    yield return new UnityEngine.WaitForSeconds(5);
    StartCoroutine_Auto(anim5());
  }
  public virtual System.Collections.IEnumerator anim5()
  {
    // Setting attackStep to 5 stops Update from restarting anim5 every frame while this pass is running.
    attackStep = 5;
    fireout[0].active = false;
    fireout[1].active = false;
    fireout[2].active = false;
    fireout[3].active = false;
    fireout[4].active = false;
    fireout[5].active = false;
    animation.Play("idle2");
    yield return new UnityEngine.WaitForSeconds(2);
    UnityEngine.Object.Instantiate(bowl, transform.position, transform.rotation);
    yield return new UnityEngine.WaitForSeconds(3);
    UnityEngine.Object.Instantiate(bowl, transform.position, transform.rotation);
    yield return new UnityEngine.WaitForSeconds(6);
    StartCoroutine_Auto(anim6());
  }
  /// <summary>
  /// Emitters 4 and 5 are left as they were on entry and are only switched during the tail sweep
  /// below.
  /// </summary>
  public virtual System.Collections.IEnumerator anim6()
  {
    fireout[0].active = false;
    fireout[1].active = false;
    fireout[2].active = false;
    fireout[3].active = false;
    animation.Play("tail");
    yield return new UnityEngine.WaitForSeconds(2);
    fireout[4].active = true;
    yield return new UnityEngine.WaitForSeconds(0.8f);
    fireout[5].active = true;
    yield return new UnityEngine.WaitForSeconds(2);
    fireout[5].active = false;
    fireout[4].active = false;
    yield return new UnityEngine.WaitForSeconds(2);
    StartCoroutine_Auto(anim7());
  }
  public virtual System.Collections.IEnumerator anim7()
  {
    fireout[0].active = true;
    fireout[1].active = true;
    fireout[2].active = false;
    fireout[3].active = false;
    fireout[4].active = false;
    fireout[5].active = false;
    animation.Play("around");
    yield return new UnityEngine.WaitForSeconds(5);
    StartCoroutine_Auto(anim8());
  }
  public virtual System.Collections.IEnumerator anim8()
  {
    fireout[0].active = false;
    fireout[1].active = false;
    fireout[2].active = true;
    fireout[3].active = false;
    fireout[4].active = false;
    fireout[5].active = false;
    animation.Play("atup1");
    yield return new UnityEngine.WaitForSeconds(5);
    StartCoroutine_Auto(anim9());
  }
  public virtual System.Collections.IEnumerator anim9()
  {
    fireout[0].active = false;
    fireout[1].active = false;
    fireout[2].active = false;
    fireout[3].active = true;
    fireout[4].active = false;
    fireout[5].active = false;
    animation.Play("atdown2");
    yield return new UnityEngine.WaitForSeconds(5);
    StartCoroutine_Auto(anim10());
  }
  public virtual System.Collections.IEnumerator anim10()
  {
    fireout[0].active = false;
    fireout[1].active = false;
    fireout[2].active = false;
    fireout[3].active = false;
    fireout[4].active = false;
    fireout[5].active = false;
    animation.Play("roll");
    yield return new UnityEngine.WaitForSeconds(13);
    // Setting attackStep to 3 makes Update start anim5 again, so the attack loop repeats from anim5 and
    // anim1 is not reached again.
    attackStep = 3;
  }
  /// <summary>
  /// Setting attackStep to 2 before starting anim1 keeps Update from calling ATI again on the next frame.
  /// </summary>
  public virtual void ATI()
  {
    attackStep = 2;
    StartCoroutine_Auto(anim1());
  }

  public virtual void Pass()
  {
  }
  /// <summary>
  /// ffo acts as a one-shot latch. The first call moves it from 0 to 1 and then to 10, and later
  /// calls only raise it further. The 1,500,000 bonus is therefore paid once, and Update starts
  /// dead() only while ffo is 0.
  /// </summary>
  public virtual void pointz()
  {
    ffo++;
    if (ffo == 1)
    {
      ffo = 10;
      GameController.score += 1500000;
    }
  }
  public virtual System.Collections.IEnumerator dead()
  {
    pointz();
    animation["dead"].speed = 0.97f;
    animation.CrossFade("dead");
    // Time scale drops to 0.5 and then 0.3 for a slow-motion death. WaitForSeconds uses scaled
    // time, so the 1 s and 2 s waits last about 2 s and 6.7 s in real time.
    UnityEngine.Time.timeScale = 0.5f;
    yield return new UnityEngine.WaitForSeconds(1);
    UnityEngine.Time.timeScale = 0.3f;
    yield return new UnityEngine.WaitForSeconds(2);
    GameController.isWin = true;
    GameController.gameOver = true;
  }
  public virtual void Update()
  {
    // This maps 0 to 500 health onto a 0 to 180.5 bar. For example, 250 health gives 90.25, and
    // health below zero gives a negative width.
    hpbar = 180.5f * health / 500;
    // Time.time is total seconds since start and is subtracted every frame, so timew quickly
    // becomes large and negative.
    timew = (int) (timew - 1 * UnityEngine.Time.time);
    if (attackStep == 1) ATI();
    if (attackStep == 3) StartCoroutine_Auto(anim5());
    // The check is strictly below zero; pointz's latch ffo lets dead() start once.
    if (health < 0 && ffo == 0) StartCoroutine_Auto(dead());
  }
  public virtual System.Collections.IEnumerator OnTriggerEnter(UnityEngine.Collider col)
  {
    UnityEngine.MonoBehaviour.print("hit");
    // A machine bullet costs 1 health and is not destroyed here.
    if (col.gameObject.tag == "MachineBullet") health--;
    if (col.gameObject.tag == "player" || col.gameObject.tag == "BeamBoss")
    {
      UnityEngine.Object.Instantiate(explosion, transform.position, transform.rotation);
      UnityEngine.Object.Instantiate(explosionSound, transform.position, transform.rotation);
    }
    // Bomb hits cost 20 health and the bomb object is consumed.
    if (col.gameObject.tag == "BomeBullet" || col.gameObject.tag == "radiusBome")
    {
      health -= 20;
      UnityEngine.Object.Destroy(col.gameObject);
      UnityEngine.Object.Instantiate(explosion, transform.position, transform.rotation);
      UnityEngine.Object.Instantiate(explosionSound, transform.position, transform.rotation);
    }
    if (col.gameObject.tag == "beam")
      UnityEngine.Object.Destroy(col.gameObject);
    // This runs on the first trigger entry with health at or below zero; dieboolean keeps later
    // hits from spawning the explosions and counting the kill again.
    if (health <= 0 && !dieboolean)
    {
      dieboolean = true;
      UnityEngine.Object.Instantiate(explosion, bomeRoot.position, transform.rotation);
      UnityEngine.Object.Instantiate(explosionSound, transform.position, transform.rotation);
      UnityEngine.Object.Instantiate(explosion, bomeRoot1.position, transform.rotation);
      UnityEngine.Object.Instantiate(explosion, bomeRoot2.position, transform.rotation);
      UnityEngine.Object.Instantiate(explosion, bomeRoot3.position, transform.rotation);
      GameController.deadEnemy++;
      GameController.numLastBomb++;
      yield return new UnityEngine.WaitForSeconds(10);
    }
  }
  public virtual void dropQuest()
  {
  }
  public virtual void OnCollisionExit(UnityEngine.Collision collisionInfo)
  {
  }
  public virtual void Main()
  {
  }
}
