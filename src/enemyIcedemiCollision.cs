/*
 * Runs a four-handed ice enemy as a three-state machine. Each frame CheckStatus picks Idle, Attack
 * or Die from z position and health, and Update dispatches on that choice. In Attack, a
 * once-per-second roll chooses which hands throw and spawns Axered markers at them. It then starts
 * a matching coroutine that, gated by nextFire, spawns Axered2, plays the attack clips and
 * launches Axe projectiles with a physics push. Trigger hits lower health and, at zero or below,
 * update the shared GameController counters. The Die coroutine, started once through dieboolean,
 * lowers totalEnemies and destroys the object after a clip length.
 */
using System;
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;
using UnityObject = UnityEngine.Object;

[Serializable]
public class enemyIcedemiCollision : MonoBehaviour
{
    /// <summary>
    /// CheckStatus assigns this on every frame and Update reads it right after, so no decision
    /// carries over between frames.
    /// </summary>
    private EnemyIcedemiAIStatusA status = EnemyIcedemiAIStatusA.Idle;

    public float attackDistance;

    public GameObject explosion;

    public GameObject hit;

    private int unlock;

    public GameObject guardE;

    public GameObject Axered;

    public GameObject Axered2;

    public GameObject explosionSound;

    public int points;

    public GameObject pointsGui;

    public int health;

    public GameObject[] Item;

    public GameObject Axe;

    private string name;

    private int starQ;

    private float machineFreq;

    private float lastShot;

    public Transform hand;

    public Transform hand1;

    public Transform hand2;

    public Transform hand3;

    /// <summary>
    /// Attack rolls no new pattern before this time; starting at 5, it blocks rolls in the first
    /// five seconds of play.
    /// </summary>
    public float nextFireA = 5f;

    private GameObject target;

    public static int valueMon;

    /// <summary>
    /// Set once the Die coroutine has been started, so later frames in the Die state don't start a
    /// second one.
    /// </summary>
    public bool dieboolean;

    public float fireRate = 1f;

    /// <summary>
    /// Shared by attack2, attack3 and attack4, so at most one of them gets past its check per
    /// fireRate window.
    /// </summary>
    public float nextFire = 5f;

    public GameObject explosiondead;

    public int gga;

    public float walkspeed;

    public int nextFireRam;

    public virtual void Awake()
    {
    }

    public virtual void Idle()
    {
        animation.CrossFade("idle");
    }

    /// <summary>
    /// Waits the length of the Animation component's default clip, which need not be the dead clip.
    /// totalEnemies drops only once, because Update guards the start of this coroutine with
    /// dieboolean.
    /// </summary>
    public virtual IEnumerator Die()
    {
        GameController.totalEnemies--;
        animation.Play("dead");
        yield return new WaitForSeconds(animation.clip.length);
        UnityObject.Destroy(gameObject);
    }

    public virtual void resetgga()
    {
        gga = 300;
    }

    public virtual void Attack()
    {
        int throwPattern = 0;
        // Rolls at most once a second. With nextFireA at 10, frames before 10 s skip the roll, and
        // the first frame after moves nextFireA to that time plus 1.
        if (Time.time > nextFireA)
        {
            nextFireA = Time.time + 1;
            // The int overload excludes 5, giving 1 to 4. A roll of 1 matches no branch, so it
            // throws nothing and starts no coroutine.
            throwPattern = Random.Range(1, 5);
            print(throwPattern);
            // Pattern 4 uses all four hands, 3 uses hand1 and hand3, and 2 uses hand and hand2.
            // The coroutines below reuse the same hand sets.
            if (throwPattern == 4)
            {
                UnityObject.Instantiate(Axered, hand.position, transform.rotation);
                UnityObject.Instantiate(Axered, hand1.position, transform.rotation);
                UnityObject.Instantiate(Axered, hand2.position, transform.rotation);
                UnityObject.Instantiate(Axered, hand3.position, transform.rotation);
            }

            if (throwPattern == 3)
            {
                UnityObject.Instantiate(Axered, hand1.position, transform.rotation);
                UnityObject.Instantiate(Axered, hand3.position, transform.rotation);
            }

            if (throwPattern == 2)
            {
                UnityObject.Instantiate(Axered, hand.position, transform.rotation);
                UnityObject.Instantiate(Axered, hand2.position, transform.rotation);
            }
        }

        // throwPattern keeps its default 0 when the gate is closed, so no attack coroutine starts that
        // frame.
        if (throwPattern == 4) StartCoroutine(attack4());
        if (throwPattern == 3) StartCoroutine(attack3());
        if (throwPattern == 2) StartCoroutine(attack2());
    }

    public virtual IEnumerator attack4()
    {
        // If nextFire was set less than fireRate ago, the coroutine ends at once, so the Axered
        // markers spawned in Attack for this roll get no follow-up throw.
        if (Time.time > nextFire)
        {
            nextFire = Time.time + fireRate;
            UnityObject.Instantiate(Axered2, hand.position, transform.rotation);
            UnityObject.Instantiate(Axered2, hand1.position, transform.rotation);
            UnityObject.Instantiate(Axered2, hand2.position, transform.rotation);
            UnityObject.Instantiate(Axered2, hand3.position, transform.rotation);
            animation.Play("at");
            // The 1 s and 0.5 s waits let at and then at2 play before the axes leave, 1.5 s after
            // the gate.
            yield return new WaitForSeconds(1);
            animation.Play("at2");
            yield return new WaitForSeconds(0.5f);
            GameObject bullet9 = (GameObject) UnityObject.Instantiate(Axe, hand.position, transform.rotation);
            // Uses the default force mode, so the speed given depends on the Axe prefab's
            // rigidbody mass.
            bullet9.rigidbody.AddForce(bullet9.transform.up * 10000);
            GameObject bullet7 = (GameObject) UnityObject.Instantiate(Axe, hand1.position, transform.rotation);
            bullet7.rigidbody.AddForce(bullet7.transform.up * 10000);
            GameObject bullet6 = (GameObject) UnityObject.Instantiate(Axe, hand2.position, transform.rotation);
            bullet6.rigidbody.AddForce(bullet6.transform.up * 10000);
            GameObject bullet4 = (GameObject) UnityObject.Instantiate(Axe, hand3.position, transform.rotation);
            bullet4.rigidbody.AddForce(bullet4.transform.up * 10000);

            // nextFire was set to the gate time plus fireRate, and 1.5 s have passed since. This
            // branch therefore runs only when fireRate exceeds 1.5; with the default of 1, idle is
            // not queued here.
            if (Time.time < nextFire)
            {
                nextFire = Time.time + fireRate;
                animation.CrossFadeQueued("idle");
            }
        }
    }

    public virtual IEnumerator attack3()
    {
        if (Time.time > nextFire)
        {
            nextFire = Time.time + fireRate;
            UnityObject.Instantiate(Axered2, hand1.position, transform.rotation);
            UnityObject.Instantiate(Axered2, hand3.position, transform.rotation);
            animation.Play("at");
            yield return new WaitForSeconds(1);
            animation.Play("at2");
            yield return new WaitForSeconds(0.5f);
            // Launches only from hand1 and hand3, matching the two Axered markers Attack spawned
            // for pattern 3.
            GameObject bullet7 = (GameObject) UnityObject.Instantiate(Axe, hand1.position, transform.rotation);
            bullet7.rigidbody.AddForce(bullet7.transform.up * 10000);
            GameObject bullet4 = (GameObject) UnityObject.Instantiate(Axe, hand3.position, transform.rotation);
            bullet4.rigidbody.AddForce(bullet4.transform.up * 10000);

            if (Time.time < nextFire)
            {
                nextFire = Time.time + fireRate;
                animation.CrossFadeQueued("idle");
            }
        }
    }

    public virtual IEnumerator attack2()
    {
        if (Time.time > nextFire)
        {
            nextFire = Time.time + fireRate;
            UnityObject.Instantiate(Axered2, hand.position, transform.rotation);
            UnityObject.Instantiate(Axered2, hand2.position, transform.rotation);
            animation.Play("at");
            yield return new WaitForSeconds(1);
            animation.Play("at2");
            yield return new WaitForSeconds(0.5f);
            // Launches only from hand and hand2, matching the markers of pattern 2.
            GameObject bullet7 = (GameObject) UnityObject.Instantiate(Axe, hand.position, transform.rotation);
            bullet7.rigidbody.AddForce(bullet7.transform.up * 10000);
            GameObject bullet4 = (GameObject) UnityObject.Instantiate(Axe, hand2.position, transform.rotation);
            bullet4.rigidbody.AddForce(bullet4.transform.up * 10000);

            if (Time.time < nextFire)
            {
                nextFire = Time.time + fireRate;
                animation.CrossFadeQueued("idle");
            }
        }
    }

    public virtual void CheckStatus()
    {
        // Attack covers every z below -0.5. For example, z -0.7 attacks while z -0.4 idles.
        if (transform.position.z < -0.5f && transform.position.z < 0)
            status = EnemyIcedemiAIStatusA.Attack;
        else
            status = EnemyIcedemiAIStatusA.Idle;

        // Death is tested after the position test so it overrides attack or idle. Turning the
        // collider off ends trigger hits while the dead clip plays.
        if (health <= 0)
        {
            collider.enabled = false;
            status = EnemyIcedemiAIStatusA.Die;
        }
    }

    public virtual void Update()
    {
        CheckStatus();
        EnemyIcedemiAIStatusA current = status;
        if (current == EnemyIcedemiAIStatusA.Idle) Idle();
        else if (current == EnemyIcedemiAIStatusA.Attack) Attack();
        else if (current == EnemyIcedemiAIStatusA.Die && !dieboolean)
        {
            dieboolean = true;
            StartCoroutine(Die());
        }
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        // Each tag block is tested on its own, so a collider with one of these tags costs exactly
        // the amount in its block.
        if (col.gameObject.tag.Equals("MachineBullet"))
        {
            health--;
            UnityObject.Instantiate(hit, transform.position, transform.rotation);
            UnityObject.Instantiate(explosionSound, transform.position, transform.rotation);
        }

        if (col.gameObject.tag.Equals("player"))
        {
            // 99 takes any health of 98 or less into the kill block below in a single touch.
            health -= 99;
            UnityObject.Instantiate(explosion, transform.position, transform.rotation);
            UnityObject.Instantiate(explosionSound, transform.position, transform.rotation);
        }

        if (col.gameObject.tag.Equals("BomeBullet"))
        {
            health -= 10;
            UnityObject.Instantiate(explosion, transform.position, transform.rotation);
            UnityObject.Instantiate(explosionSound, transform.position, transform.rotation);
        }

        if (col.gameObject.tag.Equals("beam")) health -= 50;
        // Uses <= 0 like CheckStatus, so health exactly 0 counts as dead. totalEnemies is lowered
        // by Die, not here.
        if (health <= 0)
        {
            UnityObject.Instantiate(explosiondead, transform.position, transform.rotation);
            UnityObject.Instantiate(explosionSound, transform.position, transform.rotation);
            if (col.gameObject.tag.Equals("player"))
            {
                // Sets points to 0 and adds that 0, so the points add below also scores nothing
                // when the player rammed it.
                GameController.score += points = 0;
                starQ = -5;
            }

            starQ += 3;
            // starQ starts at the field default 0, so a non-player kill reaches 3 and drops with a
            // one-in-three chance. A player kill ends at -2 and drops nothing.
            if (Random.Range(0, 3) == 0 && starQ >= 1f) dropQuest();
            GameController.score += points;
            GameController.deadEnemy++;
            GameController.numLastBomb++;
        }
    }

    public virtual void dropQuest()
    {
        // The int overload's max is exclusive, so i is always 0 and only Item[0] is ever spawned.
        var i = Random.Range(0, 1);
        UnityObject.Instantiate(Item[i], transform.position, transform.rotation);
    }
}
