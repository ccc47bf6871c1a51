/*
 * Controls a single-thrower ice enemy whose state comes from a CheckStatus coroutine that Update
 * starts every frame before switching on the result. Attack plays a wind-up and throws one Axe.
 * The counters attack and ffa then hand control to Idle, which clears them after four seconds so
 * another attack can begin. Trigger hits lower health by tag, and once it goes below zero they
 * credit the controlGun combo and GameController score counters. Die lowers totalEnemies and
 * destroys the object.
 */
using System;
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;
using UnityObject = UnityEngine.Object;

[Serializable]
public class enemyIcedemiCollision1 : MonoBehaviour
{
    private EnemyIcedemiBAIStatusA status = EnemyIcedemiBAIStatusA.Idle;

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

    public float nextFireA = 5f;

    private GameObject target;

    public static int valueMon;

    public bool dieboolean;

    public float fireRate = 1f;

    public float nextFire = 5f;

    public GameObject explosiondead;

    public int gga;

    public float walkspeed;

    /// <summary>
    /// Counts finished Attack runs. CheckStatus allows the Attack state only while it is 0 and
    /// switches to Idle when it is 1.
    /// </summary>
    private int attack;

    public int nextFireRam;

    /// <summary>
    /// Throw handshake: 1 means an axe may be thrown, 2 means one was thrown and Idle should start
    /// its reset, and 3 means the reset is waiting.
    /// </summary>
    public int ffa;

    // Use this for initialization
    public virtual void Start()
    {
        ffa = 1;
    }

    /// <summary>
    /// Update starts this every idle frame; only the first copy after a throw (ffa 2, then 3)
    /// resets attack and ffa four seconds later.
    /// </summary>
    public virtual IEnumerator Idle()
    {
        animation.Play("idle");
        if (ffa != 2) yield break;
        ffa = 3;
        yield return new WaitForSeconds(4);
        attack = 0;
        ffa = 1;
    }

    public virtual void Die()
    {
        GameController.totalEnemies--;
        animation.Play("dead");
        // Destroy follows Play in the same call, so the dead clip shows for at most the rest of
        // this frame.
        UnityObject.Destroy(gameObject);
    }

    public virtual IEnumerator Attack()
    {
        // Update starts a new Attack each frame in this state. The nextFire gate lets one through
        // per fireRate, and the rest fall to the else branch and queue idle.
        if (Time.time > nextFire)
        {
            collider.enabled = true;
            nextFire = Time.time + fireRate;
            animation.Play("at1");
            yield return new WaitForSeconds(2);
            animation.Play("at");
            yield return new WaitForSeconds(0.5f);

            // A run lasts 3.1 s (2 + 0.5 + 0.6) but the gate reopens after fireRate, so runs can
            // overlap. Only the run that finds ffa at 1 throws, yet every finished run adds to
            // attack.
            if (ffa == 1)
            {
                ffa = 2;
                GameObject bullet10 = (GameObject) UnityObject.Instantiate(Axe, hand.position, transform.rotation);
                // Pitches the axe 60 degrees about its local x before pushing along its new
                // forward, so it leaves on an angle.
                bullet10.transform.Rotate(-60, 0, 0);
                bullet10.rigidbody.AddForce(bullet10.transform.forward * 10000);
            }

            yield return new WaitForSeconds(0.6f);
            attack++;
        }
        else animation.CrossFadeQueued("idle");
    }

    public virtual IEnumerator CheckStatus()
    {
        // For example, z -0.8 with attack 0 selects Attack.
        if (transform.position.z < -0.5f && transform.position.z < 0 && attack == 0)
        {
            status = EnemyIcedemiBAIStatusA.Attack;
        }
        else if (attack == 1)
        {
            status = EnemyIcedemiBAIStatusA.Idle;
            yield return new WaitForSeconds(4);
            attack = 0;
        }

        // Dropping below y -0.5 also counts as death, even with health left.
        if (health < 0 || transform.position.y < -0.5f)
        {
            health -= 20;
            collider.enabled = false;
            status = EnemyIcedemiBAIStatusA.Die;
        }
    }

    public virtual void Update()
    {
        StartCoroutine(CheckStatus());

        // StartCoroutine runs CheckStatus up to its first yield, so a status it sets is already
        // visible to this switch in the same frame.
        switch (status)
        {
            case EnemyIcedemiBAIStatusA.Idle:
                StartCoroutine(Idle());

                break;
            case EnemyIcedemiBAIStatusA.Attack:
                StartCoroutine(Attack());

                break;
            case EnemyIcedemiBAIStatusA.Die:
                Die();

                break;
        }
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag.Equals("MachineBullet"))
        {
            health--;
            UnityObject.Instantiate(hit, transform.position, transform.rotation);
            UnityObject.Instantiate(explosionSound, transform.position, transform.rotation);
        }

        if (col.gameObject.tag.Equals("player") || col.gameObject.tag.Equals("Bigice"))
        {
            // 250 takes any health under 250 below zero, and the colliding object is destroyed
            // too.
            health -= 250;
            UnityObject.Instantiate(explosiondead, transform.position, transform.rotation);
            UnityObject.Instantiate(explosionSound, transform.position, transform.rotation);
            UnityObject.Destroy(col.gameObject);
        }

        if (col.gameObject.tag.Equals("BomeBullet"))
        {
            health -= 10;
            UnityObject.Instantiate(explosion, transform.position, transform.rotation);
            UnityObject.Instantiate(explosionSound, transform.position, transform.rotation);
        }

        if (col.gameObject.tag.Equals("beam"))
            health -= 40;
        if (col.gameObject.tag.Equals("player"))
            GameObject.FindWithTag("player").GetComponent<controlGun>().restime();
        // The threshold here is < 0, so health exactly 0 survives and needs one more hit.
        if (health < 0 && !col.gameObject.tag.Equals("player"))
        {
            GameObject.FindWithTag("player").GetComponent<controlGun>().timekillcount();
            controlGun.combo++;
        }

        if (health < 0)
        {
            collider.enabled = false;
            UnityObject.Instantiate(explosiondead, transform.position, transform.rotation);
            UnityObject.Instantiate(explosionSound, transform.position, transform.rotation);
            if (col.gameObject.tag.Equals("player"))
            {
                GameController.score += points = 0;
                starQ = -5;
            }

            starQ += 3;
            // A non-player kill brings starQ from 0 to 3 and drops on one roll in three; a player
            // kill leaves it at -2 and drops nothing.
            if (Random.Range(0, 3) == 0 && starQ >= 1f) dropQuest();
            GameController.score += points;
            GameController.deadEnemy++;
            GameController.numLastBomb++;
        }
    }

    public virtual void dropQuest()
    {
        // Always 0 because the int max is exclusive, so only Item[0] drops.
        var i = Random.Range(0, 1);
        UnityObject.Instantiate(Item[i], transform.position, transform.rotation);
    }
}
