// The bosses' jobs (B1-B7), through the boss scripts as their boss levels join them.
using System;
using StandIn;
using UnityEngine;
using Xunit;

public class BossTests : SceneTest
{
    /// <summary>
    /// Every boss built by Boss gets this whole list of clip names, so a single list serves each
    /// boss script below.
    /// </summary>
    static readonly string[] Clips = { "start", "idle", "idle0", "idle2", "at", "at1", "at2", "at5", "atL", "atR", "atdown", "atdown2", "atup1",
        "around", "roll", "tail", "spawn", "dead", "dead2", "die", "hide", "up", "charge", "eat", "bowl", "walkaround", "standby", "stand",
        "graund", "atpu", "atpu2", "atpu3", "damage", "bow", "L", "R" };

    /// <summary>
    /// Each test starts in the fourth boss level with a player and the start already pressed; tests
    /// that need another level call Host.Reset and build their own scene.
    /// </summary>
    public BossTests()
    {
        LevelScene.Controller("BossMission", "levelBoss4", 40);
        LevelScene.Player();
        PressStart();
    }

    /// <summary>
    /// Builds a boss carrying script T at x 0, y 0 and depth z, with the given tag, all of Clips
    /// and a body. It returns the script after Populate.Fill, so callers can set more fields on the
    /// live component before the next frame runs.
    /// </summary>
    static T Boss<T>(string tag, float z) where T : Component
    {
        GameObject boss = LevelScene.Make(typeof(T).Name, tag, 0, 0, z);
        LevelScene.Clips(boss, Clips);
        LevelScene.Body(boss, false);
        return Populate.Fill(boss.AddComponent<T>());
    }

    // One weapon hit at the target, removed after its frame.
    static void Hit(Component target, string weapon)
    {
        Vector3 p = target.transform.position;
        // The weapon name is used as both the object's name and its tag. The shot is placed at the
        // target's own position so it overlaps the target on the next frame.
        GameObject shot = Trigger(weapon, weapon, p.x, p.y, p.z, 0.1f);
        Host.Frame();
        // The shot is destroyed after that one frame, so each call is one hit and the loops below
        // can count hits by counting calls.
        UnityEngine.Object.Destroy(shot);
    }

    /// <summary>
    /// Counts only active objects, because FindGameObjectsWithTag skips inactive ones.
    /// </summary>
    static int Count(string tag) { return GameObject.FindGameObjectsWithTag(tag).Length; }

    // The slow-motion death starts once: half speed for a second, then 0.3 that holds to the win.
    static void SlowDeathEndsInAWin()
    {
        // Waits up to three run seconds for the 0.3 scale. Assert.Equal then compares floats
        // exactly, so the scale must be 0.3f itself and not merely close to it.
        Assert.True(RunUntil(() => Time.timeScale == 0.3f, 3));
        // Twenty frames that all read 0.3 show the scale is not put back before the win arrives.
        for (int i = 0; i < 20; i++)
        {
            Host.Frame();
            Assert.Equal(0.3f, Time.timeScale);
        }
        Assert.True(RunUntil(() => GameController.isWin, 10));
    }

    [Fact]
    public void Boss4ThrowsAxesCallsMinionsShakesTheCameraAndIsBeaten()
    {
        // The hits below are sized to 700 health: four beams take it to 300, so each beam removes
        // 100.
        Boss4Collision boss = Boss<Boss4Collision>("boss", -5);
        boss.health = 700;
        boss.Axe = LevelScene.Prefab("axe", "axe");
        boss.enemies = new[] { LevelScene.Prefab("minion", "minion") };
        // The bar height is 180.5 times the health share. At 300 of 700 that is 54150 / 700 =
        // 77.36, which the int cast turns into 77.
        GUITexture bar = Hud<SentMessageHpBoss3>().guiTexture;
        Animation shake = GameObject.FindWithTag("MainCamera").animation;
        // After 15.5 run seconds the camera plays "bomcam". Three more seconds give four axes and
        // two minions, all from the single axe and minion prefabs.
        Host.Run(15.5f);
        Assert.Equal("bomcam", shake.playing);
        Host.Run(3);
        Assert.Equal(4, Count("axe"));
        Assert.Equal(2, Count("minion"));

        for (int i = 0; i < 4; i++) Hit(boss, "beam");
        Assert.Equal(300, boss.health);
        Assert.Equal((int)(180.5f * 300 / 700), (int)bar.pixelInset.height);
        Host.Run(15);
        Assert.Equal("at", boss.animation.playing);
        // Three more beams bring health to exactly 0, and three seconds later there is still no
        // win. Only the fourth beam, which takes health below zero, starts the slow death.
        for (int i = 0; i < 3; i++) Hit(boss, "beam");
        Host.Run(3);
        Assert.False(GameController.isWin);
        Hit(boss, "beam");
        SlowDeathEndsInAWin();
        Assert.True(GameController.gameOver);
    }

    [Fact]
    public void BigDugSpawnedByItsLevelHidesChargesThrowsAndIsBeatenOnItsOwn()
    {
        // Drops the constructor's scene so this boss comes from level one's spawn list instead of
        // from Boss.
        Host.Reset();
        GameController gc = LevelScene.Controller("BossMission", "levelBoss1", 11);
        BossBigDugCollision prefab = Boss<BossBigDugCollision>("BossDug", -5);
        prefab.aura = prefab.gameObject.AddComponent<ParticleEmitter>();
        prefab.wave = prefab.gameObject.AddComponent<ParticleEmitter>();
        prefab.enemies = new[] { LevelScene.Prefab("minion", "minion"), LevelScene.Prefab("minion", "minion"), LevelScene.Prefab("minion", "minion"), LevelScene.Prefab("minion", "minion") };
        prefab.Bowl = prefab.Axe = LevelScene.Prefab("bowl", "bowl");
        // Slots 9 and 10 hold the same prefab. The boss is looked up by tag after the start, so it
        // must be a spawned copy; the prefab itself stays at (0, 0, -5).
        gc.enemies[9] = gc.enemies[10] = Host.Prefab(prefab.gameObject);
        LevelScene.Player();
        GUITexture bar = Hud<SentMessageHpBoss>().guiTexture;
        PressStart();
        BossBigDugCollision boss = GameObject.FindWithTag("BossDug").GetComponent<BossBigDugCollision>();
        Assert.NotSame(prefab, boss);
        // Hiding turns the boss's collider off. Eating leaves it forward of z -5, and then within
        // ten seconds cam.Cam turns positive and bowls appear.
        Assert.True(RunUntil(() => boss.animation.playing == "hide", 30));
        Assert.False(boss.GetComponent<Collider>().enabled);
        Assert.True(RunUntil(() => boss.animation.playing == "eat", 10));
        Assert.True(boss.transform.position.z > -5);
        Assert.True(RunUntil(() => cam.Cam > 0, 10));
        Assert.NotEmpty(GameObject.FindGameObjectsWithTag("bowl"));
        Assert.Equal(new Vector3(0, 0, -5), prefab.transform.position);

        // One beam takes 100 here. After a frame the bar is scaled to 500; for example, 400 health
        // gives (int)144.4 = 144.
        int before = boss.health;
        Hit(boss, "beam");
        Assert.Equal(before - 100, boss.health);
        Host.Frame();
        Assert.Equal((int)(180.5f * boss.health / 500), (int)bar.pixelInset.height);
        while (boss.health >= 0) Hit(boss, "beam");
        Assert.True(RunUntil(() => GameController.isWin, 10));
    }

    /// <summary>
    /// Makes an arm tagged "krakan" at the body's depth, offset by x, and parents it to the body so
    /// it moves with it. It returns the arm object, not its script.
    /// </summary>
    static GameObject Arm<T>(Transform body, float x) where T : Component
    {
        GameObject arm = LevelScene.Make(typeof(T).Name, "krakan", x, 0, body.position.z);
        arm.transform.parent = body;
        LevelScene.Body(arm, true);
        Populate.Fill(arm.AddComponent<T>());
        return arm;
    }

    [Fact]
    public void KrakanLosesItsArmsThenGoesThroughItsPhasesAndIsBeaten()
    {
        BossKrakanCollision krakan = Boss<BossKrakanCollision>("krakan", -6);
        krakan.gameObject.AddComponent<Rigidbody>().isKinematic = true;
        // Axe and AxeSt share the missile prefab, so missiles from either one count under the
        // single "missile" tag.
        krakan.Axe = krakan.AxeSt = LevelScene.Prefab("missile", "missile");
        krakan.Pu = LevelScene.Prefab("pu", "pu");
        GameObject armA = Arm<hpkrakan>(krakan.transform, -3), armB = Arm<hpkrakanA>(krakan.transform, 3);
        // The switches carry turnoffArm1 and turnoffArmA1, whose alivearmA and alivearmB counters
        // must reach 0 once the arms fall, and the switches must go inactive.
        GameObject switchA = LevelScene.Make("switchA"), switchB = LevelScene.Make("switchB");
        switchA.AddComponent<turnoffArm1>();
        switchB.AddComponent<turnoffArmA1>();
        armA.AddComponent<Renderer>();
        armA.AddComponent<turnoffArm>();
        // The pu piece is placed 1.5 in front of the body. After the body's collider goes off, the
        // later hits go to this piece.
        GameObject pu = Arm<kamPu1>(krakan.transform, 0);
        pu.transform.localPosition = new Vector3(0, 0, 1.5f);
        GUITexture bar = Hud<SentMessageHpBoss1>().guiTexture;
        Host.Frame();

        // Twenty-five rounds at the body while both arms stand must leave health at 500.
        for (int i = 0; i < 25; i++) Hit(krakan, "MachineBullet");
        Assert.Equal(500, BossKrakanCollision.health);
        // Twenty beams on each arm must leave armsLeft at -1, both counters at 0, both switches
        // inactive and armA's renderer off.
        for (int i = 0; i < 20; i++) { Hit(armA.transform, "beam"); Hit(armB.transform, "beam"); }
        Host.Frame();
        Assert.Equal(-1, BossKrakanCollision.armsLeft);
        Assert.Equal(0, turnoffArm1.alivearmA);
        Assert.Equal(0, turnoffArmA1.alivearmB);
        Assert.False(switchA.active || switchB.active);
        Assert.False(armA.renderer.enabled);

        // With the arms gone, each round takes one point: 500 - 11 = 489. The bar then reads
        // (int)(180.5 * 489 / 500) = (int)176.5 = 176.
        for (int i = 0; i < 11; i++) Hit(krakan, "MachineBullet");
        Assert.Equal(489, BossKrakanCollision.health);
        Host.Run(6);
        Assert.NotEmpty(GameObject.FindGameObjectsWithTag("missile"));
        Assert.Equal((int)(180.5f * 489 / 500), (int)bar.pixelInset.height);

        while (BossKrakanCollision.health > 300) Hit(krakan, "MachineBullet");
        Host.Frame();
        Assert.False(krakan.collider.enabled);
        Assert.True(RunUntil(() => BossKrakanCollision.health == 299, 3));
        Host.Run(1.2f);
        Hit(pu.transform, "MachineBullet");
        Assert.Equal(298, BossKrakanCollision.health);
        while (BossKrakanCollision.health > 150) Hit(pu.transform, "MachineBullet");
        Assert.True(RunUntil(() => BossKrakanCollision.health == 149, 5));
        Host.Run(3.2f);
        while (BossKrakanCollision.health >= 0) Hit(pu.transform, "MachineBullet");
        SlowDeathEndsInAWin();
    }

    [Fact]
    public void KrakanArmsBreakOnceOnTheHitPastZeroAndABombSnapHoldsThePhaseGate()
    {
        BossKrakanCollision krakan = Boss<BossKrakanCollision>("krakan", -6);
        Host.Frame();
        // Health starts just under the 300 gate. The offarm counters are static, so they are
        // zeroed before the arms are built.
        BossKrakanCollision.health = 298;
        turnoffArm.offarm = turnoffArmA.offarm = turnoffArmB.offarm = turnoffArmC.offarm = turnoffArmPu.offarm = 0;
        (Type script, Func<int> broken)[] arms = { (typeof(hpkrakanB), () => turnoffArmB.offarm), (typeof(hpkrakanC), () => turnoffArmC.offarm),
            (typeof(kamPu1), () => turnoffArmPu.offarm), (typeof(hpkrakan), () => turnoffArm.offarm), (typeof(hpkrakanA), () => turnoffArmA.offarm) };
        for (int i = 0; i < arms.Length; i++)
        {
            // The arms sit at x -6, -3, 0, 3 and 6 at z -3, tagged "krakanArm", not "krakan".
            GameObject arm = LevelScene.Make(arms[i].script.Name, "krakanArm", 3 * i - 6, 0, -3);
            LevelScene.Body(arm, true);
            Populate.Fill((Component)arm.AddComponent(arms[i].script));
            Hit(arm.transform, "MachineBullet");
            // One round, then up to 25 beams until the counter moves. The counter must read
            // exactly 1, and the extra beam after the break must not raise armsLeft's count again.
            for (int hits = 0; arms[i].broken() == 0 && hits < 25; hits++) Hit(arm.transform, "beam");
            Assert.True(1 == arms[i].broken(), arms[i].script.Name);
            Hit(arm.transform, "beam");
            // The expected armsLeft values trace as hpkrakanB → 3, hpkrakanC → 2, kamPu1 leaves it
            // at 2, then hpkrakan → -1, and hpkrakanA keeps -1.
            Assert.True(BossKrakanCollision.armsLeft == (i < 2 ? 3 - i : i < 3 ? 2 : -1), arms[i].script.Name);
        }

        // The alive counters are zeroed so the body can take the bomb.
        turnoffArm1.alivearmA = turnoffArmA1.alivearmB = 0;
        foreach (int before in new[] { 310, 325 })
        {
            BossKrakanCollision.health = before;
            // The collider is switched back on before each bomb, since the previous test shows it
            // going off at 300 and below. From both 310 and 325, one bomb must land on exactly
            // 300.
            krakan.collider.enabled = true;
            Hit(krakan, "BomeBullet");
            Assert.Equal(300, BossKrakanCollision.health);
        }
    }

    [Fact]
    public void IceBossCyclesItsAttacksTakesHitsOnBothVolumesAndPaysItsBonus()
    {
        enemyBossIce1Collision boss = Boss<enemyBossIce1Collision>("BossIce", -6);
        boss.bowl = LevelScene.Prefab("iceMissile", "iceMissile");
        // The tail is a second volume tagged "BossIce". Hits on it count against the same static
        // health as the boss body.
        GameObject tail = LevelScene.Make("tail", "BossIce", 3, 0, -6);
        LevelScene.Body(tail, true);
        tail.AddComponent<enemyBossIceCollision>();
        GUITexture bar = Hud<SentMessageHpBoss2>().guiTexture;
        // Six seconds give one ice missile. Six more show the boss playing "atL" with its first
        // fire-out object active.
        Host.Run(6);
        Assert.Single(GameObject.FindGameObjectsWithTag("iceMissile"));
        Host.Run(6);
        Assert.Equal("atL", boss.animation.playing);
        Assert.True(boss.fireout[0].active);

        // One bomb on the body plus one beam on the tail must leave 473. The bar then reads
        // (int)(180.5 * 473 / 500) = (int)170.8 = 170.
        Hit(boss, "BomeBullet");
        Hit(tail.transform, "beam");
        Assert.Equal(473, enemyBossIce1Collision.health);
        Host.Frame();
        Assert.Equal((int)(180.5f * 473 / 500), (int)bar.pixelInset.height);
        while (enemyBossIce1Collision.health >= 0) Hit(boss, "BomeBullet");
        // One more bomb after death must not add a second kill; afterwards the win must pay
        // 1500000.
        Hit(boss, "BomeBullet");
        Assert.Equal(1, GameController.deadEnemy);
        Assert.True(RunUntil(() => GameController.isWin, 10));
        Assert.Equal(1500000, GameController.score);
    }

    [Fact]
    public void SharkHammerThrowsPacesBetweenItsWallsAndIsBeaten()
    {
        SharkhammerCollision shark = Boss<SharkhammerCollision>("boss", -5);
        // With 300 health, three beams at 100 each reach exactly 0 with no win yet, and one round
        // then takes it below zero.
        shark.health = 300;
        shark.AxeSt = LevelScene.Prefab("hammerAxe", "hammerAxe");
        Assert.True(RunUntil(() => GameObject.FindGameObjectsWithTag("hammerAxe").Length == 2, 40));
        // A "blockL" wall 0.9 to the shark's left must send it moving right within half a second.
        LevelScene.Make("wallL", "blockL", shark.transform.position.x - 0.9f, 0, -5).AddComponent<Collider>();
        float x = shark.transform.position.x;
        Host.Run(0.5f);
        Assert.True(shark.transform.position.x > x);

        for (int i = 0; i < 3; i++) Hit(shark, "beam");
        Assert.Equal(0, shark.health);
        Assert.False(GameController.isWin);
        Hit(shark, "MachineBullet");
        SlowDeathEndsInAWin();
    }

    [Fact]
    public void ColeoBossCannotBeHurtUntilTheShellsAreDownThenIsBeaten()
    {
        enemyColeoBowCollision2Boss boss = Boss<enemyColeoBowCollision2Boss>("boss", -6);
        boss.health = 3;
        Host.Frame();
        // The shell counter Glive reads 5 after the first frame, and a round does nothing while it
        // stays nonzero.
        Assert.Equal(5, enemyColeoBowCollision2Boss.Glive);
        Hit(boss, "MachineBullet");
        Assert.Equal(3, boss.health);
        // With Glive at 0, three rounds take health from 3 to 0, and reaching 0 already counts the
        // kill here.
        enemyColeoBowCollision2Boss.Glive = 0;
        for (int i = 0; i < 3; i++) Hit(boss, "MachineBullet");
        Assert.Equal(0, boss.health);
        Assert.Equal(1, GameController.deadEnemy);
        Assert.True(RunUntil(() => GameController.isWin, 5));
        Assert.True(GameController.gameOver);
    }

    [Fact]
    public void TurtleOfAReplayedLevelHidesSummonsRisesThrowsAndDropsADiamond()
    {
        // This turtle runs one frame in a level that is then reset. The turtle built afterwards
        // therefore runs in a replayed level and must behave as a fresh one.
        Boss<enemyturtleCollision>("turtle", -4);
        Host.Frame();
        Host.Reset();
        LevelScene.Controller("BossMission", "levelBoss4", 40);
        LevelScene.Player();
        PressStart();
        // Set for this test only and put back at its end.
        ControlSubmon.dontDamage = true;
        enemyturtleCollision turtle = Boss<enemyturtleCollision>("turtle", -4);
        turtle.mon2 = turtle.mon3 = LevelScene.Prefab("helper", "helper");
        turtle.Axe = LevelScene.Prefab("axe", "axe");
        turtle.Axe.AddComponent<Rigidbody>();
        turtle.Diamon = LevelScene.Prefab("diamond", "diamond");
        // After one second the turtle hides with its collider off. By seven seconds it has two
        // helpers (mon2 and mon3 share one prefab), its collider is on and axes exist.
        Host.Run(1);
        Assert.True(turtle);
        Assert.False(turtle.collider.enabled);
        Host.Run(6);
        Assert.Equal(2, Count("helper"));
        Assert.True(turtle.collider.enabled);
        Assert.NotEmpty(GameObject.FindGameObjectsWithTag("axe"));
        // TimeDestroy3 on "waiting" must remove that object within one second of the two beams
        // that kill the turtle and drop one diamond.
        GameObject waiting = LevelScene.Make("waiting");
        waiting.AddComponent<TimeDestroy3>();
        Hit(turtle, "beam");
        Hit(turtle, "beam");
        Assert.Equal(1, Count("diamond"));
        Assert.True(RunUntil(() => !waiting, 1));
        Assert.Equal(1, GameController.deadEnemy);
        ControlSubmon.dontDamage = false;
    }
}
