/*
 * Drives one ice bear enemy. The bear is pinned to a fixed height, turns to face the object tagged
 * player once it is past z -3, and starts its swipe coroutine while inside the band between z -0.6
 * and 0. Trigger hits lower its health by the tag of whatever touched it. When health goes below
 * zero, the handler updates the shared GameController, controlGun and iceCreatemon counters, may
 * drop an item and destroys the bear. Update's chase logic runs only while unlockidle is 1, and
 * Awake sets that from the spawn height.
 */
using System;
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;
using UnityObject = UnityEngine.Object;

[Serializable]
public class enemyIcebearCollision1 : MonoBehaviour
{
    public GameObject explosion;

    public GameObject Axe;

    public float nextFire = 5f;

    private GameObject target;

    private float machineFreq;

    private float lastShot;

    public float fireRate = 1f;

    public GameObject explosionSound;

    public int points;

    public GameObject pointsGui;

    public int health = 3;

    /// <summary>
    /// Acts as the enable flag for Update: only the value 1 lets the bear turn, attack or be
    /// removed there.
    /// </summary>
    public int unlockidle;

    public GameObject[] Item;

    public static int damage;

    /// <summary>
    /// Decides whether a kill can drop an item. It starts at 0 and gains 3 on a kill, but a player
    /// or BeamBoss kill first sets it to -5, so those kills end at -2 and never drop.
    /// </summary>
    private int starQ;

    public float standbyAt = -1.5f;

    public Transform hand;

    public GameObject fxhand;

    public virtual void idle()
    {
        animation.Play("idle");
    }

    public virtual void jump()
    {
        unlockidle = 1;
    }

    public virtual void Awake()
    {
        unlockidle = 0;
        // Awake runs before Update pins the height, so this test reads the spawn height. A bear
        // spawned above 0.6 keeps unlockidle at 0, which leaves all of Update's chase and death
        // checks off.
        if (transform.position.y <= 0.6f) jump();
        starQ = 0;
    }

    public virtual IEnumerator at()
    {
        int mma = 0;
        target = GameObject.FindWithTag("player");
        transform.LookAt(target.transform);
        animation.Play("at1");
        yield return new WaitForSeconds(0.6f);
        mma++;

        // mma is 1 on every run that gets here. After 0.6 s, idle and at1 stop, miss plays, and
        // the bear steps back along world z by 3 * deltaTime, about 0.05 at 60 fps.
        if (mma == 1)
        {
            animation.Stop("idle");
            animation.Stop("at1");
            animation.Play("miss");
            transform.Translate(0, 0, -3*Time.deltaTime, Space.World);
            mma = 0;
        }
    }

    public virtual void Update()
    {
        // Overwrites y every frame, so physics and Translate can only move the bear in x and z.
        transform.position = new Vector3(transform.position.x, 0.04891396f, transform.position.z);
        if (unlockidle == 1)
        {
            if (transform.position.z > -3f)
            {
                target = GameObject.FindWithTag("player");
                transform.LookAt(target.transform);
            }

            if (transform.position.z > -0.6f)
                if (transform.position.z < 0) StartCoroutine(at());
            // Removal here skips every score counter that OnTriggerEnter updates.
            if (health < 0)
            {
                collider.enabled = false;
                UnityObject.Destroy(gameObject);
                UnityObject.Instantiate(explosion, transform.position, transform.rotation);
                UnityObject.Instantiate(explosionSound, transform.position, transform.rotation);
            }
        }
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag.Equals("MachineBullet"))
        {
            health--;
            UnityObject.Destroy(col.gameObject);
        }

        if (col.gameObject.tag.Equals("player") || col.gameObject.tag.Equals("BeamBoss"))
        {
            // Subtracting 99 takes any health of 98 or less below zero in one touch.
            health -= 99;
            UnityObject.Instantiate(explosion, transform.position, transform.rotation);
            UnityObject.Instantiate(explosionSound, transform.position, transform.rotation);
        }

        if (col.gameObject.tag.Equals("BomeBullet") || col.gameObject.tag.Equals("radiusBome"))
        {
            health -= 20;
            UnityObject.Instantiate(explosion, transform.position, transform.rotation);
            UnityObject.Instantiate(explosionSound, transform.position, transform.rotation);
        }

        if (col.gameObject.tag.Equals("beam"))
            health -= 20;
        if (col.gameObject.tag.Equals("enemy1"))
            transform.Translate(Random.Range(-1, 1) * Time.deltaTime, 0, -1*Time.deltaTime);
        if (col.gameObject.tag.Equals("player"))
            GameObject.FindWithTag("player").GetComponent<controlGun>().restime();
        // Only non-player kills add to the combo; a player touch calls restime just above instead.
        if (health < 0 && !col.gameObject.tag.Equals("player"))
        {
            GameObject.FindWithTag("player").GetComponent<controlGun>().timekillcount();
            controlGun.combo++;
        }

        if (health < 0)
        {
            GameController.totalEnemies--;
            UnityObject.Instantiate(explosion, transform.position, transform.rotation);
            UnityObject.Instantiate(explosionSound, transform.position, transform.rotation);
            if (col.gameObject.tag.Equals("player") || col.gameObject.tag.Equals("BeamBoss"))
            {
                // Assigns 0 to points and adds that 0, so the later points add also scores nothing
                // for a ramming kill.
                GameController.score += points = 0;
                starQ = -5;
            }

            starQ += 3;
            // Random.Range(0, 3) yields 0, 1 or 2, so with starQ at 3 about one kill in three
            // drops an item.
            if (Random.Range(0, 3) == 0 && starQ >= 1f) dropQuest();
            GameController.score += points;
            GameController.deadEnemy++;
            GameController.numLastBomb++;
            iceCreatemon.tatolicemon--;
            // Takes unlockidle off 1 so Update skips its checks for the rest of the frame before
            // Destroy takes effect.
            unlockidle--;
            UnityObject.Destroy(gameObject);
        }
    }

    public virtual void dropQuest()
    {
        // Random.Range(0, 6) returns 0 to 5, so Item needs at least six entries.
        var index = Random.Range(0, 6);
        UnityObject.Instantiate(Item[index], transform.position, transform.rotation);
    }

    public virtual void OnCollisionStay(Collision col)
    {
        if (col.gameObject.tag.Equals("enemy1"))
            transform.Translate(0, 0, -1*Time.deltaTime);
    }

    public virtual void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag.Equals("player") || col.gameObject.tag.Equals("BeamBoss"))
        {
            // Places the hand effect at offsets of about 0.05 in x, 0.03 in y and 0.5 in z from
            // the bear, in world axes.
            UnityObject.Instantiate(fxhand,
                new Vector3(transform.position.x+0.04944653f, transform.position.y+0.02998641f, transform.position.z + 0.5f),
                transform.rotation);

            UnityObject.Instantiate(explosionSound, transform.position,
                transform.rotation);
        }
    }
}
