// The enemies' jobs (N1-N10), through their scripts as a level scene joins them.
using System;
using StandIn;
using UnityEngine;
using Xunit;

public class EnemyTests : SceneTest
{
    readonly GameObject player;

    /// <summary>
    /// Each test starts in the first wave level with a player and one frame already run; the player
    /// is kept for tests that move it.
    /// </summary>
    public EnemyTests()
    {
        LevelScene.Controller("WaveMission", "Level1-1", 1);
        player = LevelScene.Player();
        Host.Frame();
    }

    /// <summary>
    /// Finds an enemy script by its type name in the assembly that holds GameController, so the
    /// lists below can name scripts as strings.
    /// </summary>
    static Type Script(string name) { return typeof(GameController).Assembly.GetType(name); }

    /// <summary>
    /// Spawns an enemy tagged "enemy1" at x 0 and depth z with the named script. Where the script
    /// has a points field it is set, by default to 10, which is why the score asserts expect 10 per
    /// kill.
    /// </summary>
    static GameObject Spawn(string script, float z = -3, int points = 10)
    {
        GameObject enemy = Populate.Enemy(Script(script), "enemy1", 0, z);
        Component c = enemy.GetComponent(Script(script));
        if (c.GetType().GetField("points") != null) c.GetType().GetField("points").SetValue(c, points);
        return enemy;
    }

    // Fires machine-gun rounds into the enemy until it is gone; the number of rounds it took.
    static int ShootDown(GameObject enemy, int most = 60)
    {
        int hits = 0;
        // The loop ends when the enemy has been destroyed (a destroyed object tests false) or
        // after most rounds. A return equal to most therefore means the enemy survived every
        // round.
        for (; enemy && hits < most; hits++)
        {
            // Each round sits at the enemy's current position for one frame, then is destroyed, so
            // every iteration is one hit.
            GameObject round = Trigger("round", "MachineBullet", enemy.transform.position.x, enemy.transform.position.y, enemy.transform.position.z, 0.1f);
            Host.Frame();
            UnityEngine.Object.Destroy(round);
        }
        return hits;
    }

    [Fact]
    public void OrdinaryEnemiesScoreCountAndChargeWhenShotDown()
    {
        string[] family = { "enemy1Collision", "enemy1Collision1", "enemy1Collision2", "enemy2Collision",
            "enemy4Collisionshell", "enemy5Collision", "enemy5CollisionSub",
            "enemy5CollisionSub1", "enemy5PBCollision", "enemyDef2Collision", "enemyDead1Collisionbomb", "enemyDeadturtleCollision",
            "enemyDinoCollision", "WoodCollision", "enemyPaoCollision", "Wenemy2Collision", "enemyWhaleCollision", "enemyWhalebigCollision",
            "enemyshakeCollision", "enemyDead1Collision", "WenemyDead1Collision" };
        foreach (string name in family)
        {
            // These counters are static and carry over from one enemy to the next, so each loop
            // pass zeroes them and sets the enemy total to 5.
            GameController.score = GameController.deadEnemy = GameController.numLastBomb = controlGun.combo = controlGunBomb.nukeerint = 0;
            GameController.totalEnemies = 5;
            GameObject enemy = Spawn(name);
            // Three health means more than one round must be needed, so the result must be between
            // 1 and 60. A kill must then give exactly 10 points, one kill, one last-bomb count,
            // one combo and one nuke point, and drop the total from 5 to 4.
            Script(name).GetField("health").SetValue(enemy.GetComponent(Script(name)), 3);
            Host.Frame();
            Assert.True(ShootDown(enemy) is > 1 and < 60, name);
            Assert.True(10 == GameController.score, name);
            Assert.True(1 == GameController.deadEnemy && 1 == GameController.numLastBomb, name);
            Assert.True(4 == GameController.totalEnemies, name);
            Assert.True(1 == controlGun.combo && 1 == controlGunBomb.nukeerint, name);
        }
    }

    [Fact]
    public void TwoHitsInOneStepCountTheKillOnce()
    {
        foreach (string name in new[] { "enemyDead1Collision", "enemy5Collision", "enemyDead1Collisionbomb", "enemy5CollisionSub", "enemyColeoBowCollision",
            "enemyIcedemismall", "enemyWhalebigCollision", "enemybeam1Collision", "enemybeam2Collision", "enemybeamegg2Collision", "enemyIceItemCollision" })
        {
            GameController.score = GameController.deadEnemy = controlGun.combo = 0;
            GameController.totalEnemies = 5;
            GameObject enemy = Spawn(name);
            // At 0 health one round is enough. Two rounds land in the same frame, and the kill
            // must still be scored once: 10 points, one kill and one combo. The total must fall by
            // at most one.
            Script(name).GetField("health").SetValue(enemy.GetComponent(Script(name)), 0);
            Host.Frame();
            Vector3 p = enemy.transform.position;
            GameObject[] rounds = { Trigger("round", "MachineBullet", p.x, p.y, p.z, 0.1f), Trigger("round", "MachineBullet", p.x, p.y, p.z, 0.1f) };
            Host.Frame();
            Assert.False(enemy, name);
            Assert.True(10 == GameController.score && 1 == GameController.deadEnemy && GameController.totalEnemies >= 4 && 1 == controlGun.combo, name);
            foreach (GameObject round in rounds) UnityEngine.Object.Destroy(round);
        }
    }

    [Fact]
    public void AxeThrowersHideFiveSecondsBetweenVolleysAndPlayTheirThrowThrough()
    {
        foreach (string name in new[] { "enemy4Collisionshell", "enemy4defCollision", "enemy4defCollision1", "enemy4defCollision2" })
        {
            GameObject thrower = Spawn(name);
            Component script = thrower.GetComponent(Script(name));
            // With fireRate 3, thirteen seconds must give exactly four axes for each thrower. The
            // thrower and its axes are cleared, and a frame is run before the next script.
            Script(name).GetField("fireRate").SetValue(script, 3f);
            Script(name).GetField("Axe").SetValue(script, LevelScene.Prefab("axe", "axe"));
            Host.Run(13);
            Assert.True(4 == GameObject.FindGameObjectsWithTag("axe").Length, name);
            UnityEngine.Object.Destroy(thrower);
            foreach (GameObject axe in GameObject.FindGameObjectsWithTag("axe")) UnityEngine.Object.Destroy(axe);
            Host.Frame();
        }

        // The ice demon, at the same rate and time, must throw only two axes.
        GameObject icedemi = Spawn("enemyIcedemiCollision1");
        icedemi.GetComponent<enemyIcedemiCollision1>().fireRate = 3;
        icedemi.GetComponent<enemyIcedemiCollision1>().Axe = LevelScene.Prefab("axe", "axe");
        icedemi.GetComponent<enemyIcedemiCollision1>().Axe.AddComponent<Rigidbody>();
        Host.Run(13);
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("axe").Length);
        UnityEngine.Object.Destroy(icedemi);

        GameObject turtle = Spawn("enemyDeadturtleCollision");
        // Once the turtle starts "at", half a second later it is still playing "at", with "at2"
        // and then "idle" queued.
        Assert.True(RunUntil(() => "at" == turtle.animation.playing, 4));
        Host.Run(0.5f);
        Assert.Equal("at", turtle.animation.playing);
        Assert.Equal(new[] { "at2", "idle" }, turtle.animation.queued);
    }

    [Fact]
    public void DinoLungesAgainWithItsBite()
    {
        // The player stands at z 2. The dino at z -0.3 starts with its bite child active; the bite
        // goes off within five seconds and comes back on once the dino is returned to z -0.3.
        player.transform.position = new Vector3(0, 0, 2);
        GameObject dino = Spawn("enemyDinoCollision", -0.3f);
        GameObject bite = LevelScene.Make("bite", "Swam");
        bite.transform.parent = dino.transform;
        Host.Frame();
        Assert.True(bite.active);
        Host.Run(5);
        Assert.False(bite.active);
        dino.transform.position = new Vector3(0, 0, -0.3f);
        Host.Frame();
        Assert.True(bite.active);
    }

    [Fact]
    public void KillCreditForTheComboComesWithTheKill()
    {
        string[] family = { "enemyIceItemCollision2", "enemyIceItemCollision3", "enemyIceItemCollision4", "enemyIcebearCollision", "enemyangleCollision" };
        foreach (string name in family)
        {
            // Only the combo and nuke counters are reset here; for these enemies each kill must
            // add one to each.
            controlGun.combo = controlGunBomb.nukeerint = 0;
            GameObject enemy = Spawn(name, -4);
            Script(name).GetField("health").SetValue(enemy.GetComponent(Script(name)), 3);
            Host.Frame();
            Assert.True(ShootDown(enemy) < 60, name);
            Assert.True(1 == controlGun.combo && 1 == controlGunBomb.nukeerint, name);
        }
    }

    [Fact]
    public void DeepSwimmersTakeHitsOnlyNearerThanZMinusTen()
    {
        foreach (string name in new[] { "enemyWhaleCollision", "enemyWhalebigCollision", "enemyMonbabyCollision" })
        {
            // The same script at z -3 and z -11, each with two health. Rounds at both depths must
            // take the near one to 1 and leave the far one at 2.
            GameObject near = Spawn(name, -3), far = Spawn(name, -11);
            Component nearScript = near.GetComponent(Script(name)), farScript = far.GetComponent(Script(name));
            nearScript.GetType().GetField("health").SetValue(nearScript, 2);
            farScript.GetType().GetField("health").SetValue(farScript, 2);
            GameObject nearRound = Trigger("round", "MachineBullet", 0, 0, -3, 0.1f), farRound = Trigger("round", "MachineBullet", 0, 0, -11, 0.1f);
            Host.Frame();
            Assert.True(1 == (int)nearScript.GetType().GetField("health").GetValue(nearScript), name);
            Assert.True(2 == (int)farScript.GetType().GetField("health").GetValue(farScript), name);
            foreach (GameObject go in new[] { near, far, nearRound, farRound }) UnityEngine.Object.Destroy(go);
            Host.Frame();
        }
    }

    [Fact]
    public void EveryKillOfTheStandingThrowerCountsAndRemovesIt()
    {
        // Three standing throwers shot down one after another give 3 × 10 = 30 points and three
        // kills, and bring the total from 3 to 0.
        GameController.totalEnemies = 3;
        for (int i = 0; i < 3; i++) Assert.True(ShootDown(Spawn("enemy3_2Collision", -6)) < 60);
        Assert.Equal(30, GameController.score);
        Assert.Equal(3, GameController.deadEnemy);
        Assert.Equal(0, GameController.totalEnemies);
    }

    [Fact]
    public void RiderCarriersGoOnWhenARiderIsShot()
    {
        foreach (string name in new[] { "Wenemy5PBCollisionGP", "enemy5PBCollisionGPM" })
        {
            GameObject carrier = Spawn(name, -6);
            GameObject[] riders = new GameObject[3];
            // Three riders, each with "idle" and "at" clips, are given to the carrier through
            // monin. Destroying the middle rider must not stop the carrier moving forward or the
            // first rider attacking within two seconds.
            for (int i = 0; i < 3; i++) LevelScene.Clips(riders[i] = LevelScene.Make("rider"), "idle", "at");
            Script(name).GetField("monin").SetValue(carrier.GetComponent(Script(name)), riders);
            Host.Frame();
            UnityEngine.Object.Destroy(riders[1]);
            float z = carrier.transform.position.z;
            Host.Run(0.5f);
            Assert.True(carrier.transform.position.z > z, name);
            Assert.True("idle" == riders[0].animation.playing, name);
            Assert.True(RunUntil(() => "at" == riders[0].animation.playing, 2), name);
            UnityEngine.Object.Destroy(carrier);
        }
    }

    [Fact]
    public void ContactKillsForNoPointsAndEachWeaponTakesItsOwnDamage()
    {
        GameObject runner = Spawn("enemy1Collision", -1.2f);
        // A running combo of 3 with timekill 5 is in place. Moving the enemy to the origin must
        // remove it within two frames, add no points and reset the combo to 0.
        controlGun.combo = 3;
        controlGun.timekill = 5;
        runner.transform.position = Vector3.zero;
        Host.Frame();
        Host.Frame();
        Assert.False(runner);
        Assert.Equal(0, GameController.score);
        Assert.Equal(0, controlGun.combo);

        // A bomb must kill this enemy at its spawned health within two frames.
        GameObject bombed = Spawn("enemy1Collision");
        bombed.transform.position = new Vector3(2, 0, -3);
        Trigger("bomb", "BomeBullet", 2, 0, -3);
        Host.Frame();
        Host.Frame();
        Assert.False(bombed);

        GameObject beamed = Spawn("enemy1Collision");
        // A beam takes 25 health down to 5, so one beam frame removes 20 from this enemy.
        beamed.GetComponent<enemy1Collision>().health = 25;
        Trigger("beam", "beam", 0, 0, -3);
        Host.Frame();
        Assert.Equal(5, beamed.GetComponent<enemy1Collision>().health);
    }

    [Fact]
    public void Def2EnemyStaysUntilItPassesZOne()
    {
        // At z -6 the enemy must still stand after one second with the total unchanged. At z 1.5
        // it is removed within two frames and the total drops from 2 to 1.
        GameController.totalEnemies = 2;
        GameObject enemy = Spawn("enemyDef2Collision", -6);
        enemy.GetComponent<enemyDef2Collision>().health = 50;
        Host.Run(1);
        Assert.True(enemy);
        Assert.Equal(2, GameController.totalEnemies);
        enemy.transform.position = new Vector3(0, 0, 1.5f);
        Host.Frame();
        Host.Frame();
        Assert.False(enemy);
        Assert.Equal(1, GameController.totalEnemies);
    }

    [Fact]
    public void EnemiesThatGetPastThePlayerCostFiftyPointsAndALife()
    {
        string[] movers = { "MovingRandom", "MovingRandom1", "MovingRandom2", "MovingRandom3", "MovingRandomlimit" };
        GameController.totalEnemies = movers.Length;
        foreach (string name in movers)
        {
            // Five movers start at z 0.5, with machineSpeed set to 2 only where the script has
            // that field. Within one second each must be gone, costing 50 points: 5 × -50 = -250,
            // and the total goes from 5 to 0.
            GameObject enemy = LevelScene.Make(name, "enemy1", 3, 0, 0.5f);
            Component mover = enemy.AddComponent(Script(name));
            if (Script(name).GetField("machineSpeed") != null) Script(name).GetField("machineSpeed").SetValue(mover, 2f);
        }
        Host.Run(1);
        Assert.Equal(-50 * movers.Length, GameController.score);
        Assert.Equal(0, GameController.totalEnemies);
    }

    [Fact]
    public void ThrownAxesHurtThePlayerOrAreShotDown()
    {
        GameObject axe = LevelScene.Make("axe", "EnemyMachineBullet", 0, 0, -3);
        LevelScene.Clips(axe, "idle");
        LevelScene.Body(axe, true, 0.2f);
        Populate.Fill(axe.AddComponent<AxeMoving>());
        // An axe left alone for three seconds must reach the player and be removed, leaving the
        // player's health at 34.
        Host.Run(3);
        Assert.False(axe);
        Assert.Equal(34, playerCollision.health);

        GameObject second = LevelScene.Make("axe", "EnemyMachineBullet", 0, 0, -4);
        LevelScene.Clips(second, "idle");
        LevelScene.Body(second, true, 0.2f);
        // The second axe has one health. Two rounds, the second aimed at wherever the axe has
        // moved to, must destroy it before it reaches the player, so the player's health stays 34.
        Populate.Fill(second.AddComponent<AxeMoving>()).health = 1;
        Trigger("round", "MachineBullet", 0, 0, -4);
        Host.Frame();
        Host.Frame();
        Trigger("round", "MachineBullet", second.transform.position.x, 0, second.transform.position.z);
        Host.Frame();
        Host.Frame();
        Assert.False(second);
        Assert.Equal(34, playerCollision.health);
    }

    [Fact]
    public void EnemyShotsFlyAtThePlayerHurtItAndBurst()
    {
        GameObject fish = LevelScene.Make("iceFish", "icegp", 0.5f, 0, -4);
        LevelScene.Body(fish, true, 0.2f);
        fish.AddComponent<MovingFishAmmoIce>().machineSpeed = 3;
        GameObject ray = LevelScene.Make("ray", "EnemyMachineBullet", 3, 0.5f, -2);
        LevelScene.Body(ray, true, 0.2f);
        bulletRay2 burst = Populate.Fill(ray.AddComponent<bulletRay2>());
        burst.explosion = LevelScene.Prefab("burst", "burst");
        // Within two seconds the fish shot must hit the player and vanish, leaving health at 33,
        // while the ray shot, which starts off to the side, is still there.
        Host.Run(2);
        Assert.False(fish);
        Assert.Equal(33, playerCollision.health);
        Assert.True(ray);
        // Moved onto the origin, the ray must burst within two frames: it is removed, the player
        // loses one more point to reach 32, the combo of 4 drops to 0 and a burst object appears.
        ray.transform.position = Vector3.zero;
        controlGun.combo = 4;
        controlGun.timekill = 5;
        Host.Frame();
        Host.Frame();
        Assert.False(ray);
        Assert.Equal(32, playerCollision.health);
        Assert.Equal(0, controlGun.combo);
        Assert.NotEmpty(GameObject.FindGameObjectsWithTag("burst"));

        spare thrower = LevelScene.Make("thrower", "Untagged", 0, 0, -6).AddComponent<spare>();
        thrower.iice = LevelScene.Prefab("iceShard", "iceShard");
        thrower.iice.AddComponent<Rigidbody>();
        Host.Frame();
        // One spareout call must give three or five ice shards, each moving faster than 100.
        thrower.spareout();
        Host.Frame();
        Assert.Contains(GameObject.FindGameObjectsWithTag("iceShard").Length, new[] { 3, 5 });
        Assert.All(GameObject.FindGameObjectsWithTag("iceShard"), shard => Assert.True(shard.rigidbody.velocity.magnitude > 100));
    }

    [Fact]
    public void SpawnersMakeNewEnemies()
    {
        GameObject nest = LevelScene.Make("nest", "Untagged", 0, 0, -8);
        LevelScene.Clips(nest, "at", "idle");
        CreateMon maker = nest.AddComponent<CreateMon>();
        maker.Pu = LevelScene.Prefab("pu", "pu");
        maker.mount = nest.transform;
        GameObject hole = LevelScene.Make("hole", "Untagged", 2, 0, -8);
        iceCreatemon ice = hole.AddComponent<iceCreatemon>();
        ice.icemon = new[] { LevelScene.Prefab("icemon", "icemon") };
        ice.soundBorn = LevelScene.Effect("born");
        // After four seconds the nest has made one pu and the hole one ice creature. After three
        // more seconds there are two pu but still one ice creature.
        Host.Run(4);
        Assert.Equal(1, GameObject.FindGameObjectsWithTag("pu").Length);
        Assert.Equal(1, GameObject.FindGameObjectsWithTag("icemon").Length);
        Host.Run(3);
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("pu").Length);
        Assert.Equal(1, GameObject.FindGameObjectsWithTag("icemon").Length);
        // Zeroing the static tatolicemon count lets the hole make its second ice creature within
        // 2.5 seconds, so that count is what held it back.
        iceCreatemon.tatolicemon = 0;
        Host.Run(2.5f);
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("icemon").Length);
    }

    [Fact]
    public void WaveCallersDeployTheirMinions()
    {
        deployMonDiamon caller = LevelScene.Make("caller").AddComponent<deployMonDiamon>();
        caller.mon = new[] { LevelScene.Prefab("minion", "minion"), LevelScene.Prefab("leader", "leader") };
        jellyCall jellies = LevelScene.Make("jellies").AddComponent<jellyCall>();
        jellies.JellyGP = LevelScene.Prefab("jellyGroup", "jellyGroup");
        eggstart eggs = LevelScene.Make("eggs").AddComponent<eggstart>();
        eggs.poi = LevelScene.Prefab("poi", "poi");
        eggs.deployout = eggs.transform;
        // The first frame gives one jelly group. After two seconds there are no minions yet but
        // one poi.
        Host.Frame();
        Assert.Single(GameObject.FindGameObjectsWithTag("jellyGroup"));
        Host.Run(2);
        Assert.Empty(GameObject.FindGameObjectsWithTag("minion"));
        Assert.Single(GameObject.FindGameObjectsWithTag("poi"));
        ControlSubmon.dontDamage = true;
        // With dontDamage set, seven more seconds give five minions and one leader. After fifteen
        // more there are two jelly groups and eight poi.
        Host.Run(7);
        Assert.Equal(5, GameObject.FindGameObjectsWithTag("minion").Length);
        Assert.Single(GameObject.FindGameObjectsWithTag("leader"));
        Host.Run(15);
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("jellyGroup").Length);
        Assert.Equal(8, GameObject.FindGameObjectsWithTag("poi").Length);
        ControlSubmon.dontDamage = false;
    }

    [Fact]
    public void IceEnemiesDieToHitsOrByFalling()
    {
        string[] family = { "enemyIceItemCollision", "enemyIceItemCollision1", "enemyIcebearCollision1", "enemyIcedemismall", "enemyIcepenguinCollision" };
        foreach (string name in family)
        {
            GameController.score = GameController.deadEnemy = 0;
            GameObject enemy = Spawn(name);
            Host.Frame();
            // Each ice enemy at its spawned health must be shot down within 60 rounds for exactly
            // 10 points and one kill.
            Assert.True(ShootDown(enemy) < 60, name);
            Assert.True(10 == GameController.score && 1 == GameController.deadEnemy, name);
        }

        GameObject standing = Spawn("enemyIceCollision");
        standing.AddComponent<Rigidbody>();
        GameObject small = Spawn("enemyIcedemismall");
        Host.Run(0.5f);
        Assert.True(standing);
        Assert.True(small);
        // The standing one and the small one both survive half a second. Moved to y -0.6, both
        // must be removed within two frames.
        standing.transform.position = small.transform.position = new Vector3(0, -0.6f, -3);
        Host.Frame();
        Host.Frame();
        Assert.False(standing);
        Assert.False(small);

        GameController.totalEnemies = 2;
        GameObject penguin = Spawn("enemyIcepenguinCollision", -5);
        // A bumper tagged "player" at the penguin's depth must end it within 2.2 seconds and drop
        // the total from 2 to 1.
        LevelScene.Body(LevelScene.Make("bumper", "player", 0, 0, -5), false);
        Host.Run(2.2f);
        Assert.False(penguin);
        Assert.Equal(1, GameController.totalEnemies);
    }

    [Fact]
    public void JelliesShieldTheColeosAndColeoDeathsOpenTheOthers()
    {
        enemyColeoBowCollision2Boss.Glive = 5;
        GameObject jelly = Spawn("enemyJellyCollision", -6);
        GameObject shield = LevelScene.Make("shieldE", "guardE", 0, 0, -3);
        shield.AddComponent<GuardECollision>();
        GameObject shielded = Spawn("enemyColeoBowCollision1", -3);
        shielded.GetComponent<enemyColeoBowCollision1>().health = 1;
        // While the jelly lives, liveColeo is 1 and OpenGuardE is false. Five rounds must then
        // leave the shielded enemy's one health untouched.
        Host.Frame();
        Assert.Equal(1, enemyJellyCollision.liveColeo);
        Assert.False(enemyColeoBowCollision.OpenGuardE);
        Assert.Equal(5, enemyColeoBowCollision2Boss.Glive);
        ShootDown(shielded, 5);
        Assert.Equal(1, shielded.GetComponent<enemyColeoBowCollision1>().health);

        // Killing the jelly must bring liveColeo to 0, destroy the shield and set OpenGuardE.
        ShootDown(jelly);
        Host.Frame();
        Assert.Equal(0, enemyJellyCollision.liveColeo);
        Assert.False(shield);
        Assert.True(enemyColeoBowCollision.OpenGuardE);

        // Each ordinary coleo is moved to x 3, away from the shielded one, before it is shot down.
        // Five such kills must take Glive from 5 to 0.
        for (int i = 0; i < 5; i++)
        {
            GameObject coleo = Spawn("enemyColeoBowCollision", -3);
            coleo.transform.position = new Vector3(3, 0, -3);
            ShootDown(coleo);
        }
        Assert.Equal(0, enemyColeoBowCollision2Boss.Glive);
        int kills = GameController.deadEnemy;
        // One round must now kill the shielded enemy, add exactly one kill and remove it within
        // three seconds.
        ShootDown(shielded, 1);
        Assert.Equal(kills + 1, GameController.deadEnemy);
        Assert.True(RunUntil(() => !shielded, 3));
    }

    [Fact]
    public void LionFetchesTheFossilFleesFromTheQuestItemAndGivesItBackWhenKilledCountingOnce()
    {
        // Sets up the lion's exit, its carried piece and the fossil drop. The falling fossil has
        // gravity and a lion to release, and there is a "drop" trigger at its depth.
        LevelScene.Body(LevelScene.Make("exit", "exit", 0, 0, -12), true);
        GameController.totalEnemies = 5;
        GameObject lion = LevelScene.Prefab("lion", "lion");
        LevelScene.Clips(lion, "idle");
        LevelScene.Body(lion, true);
        lion.AddComponent<MovingItem>().machineSpeed = 2;
        lion.GetComponent<MovingItem>().fost = LevelScene.Prefab("carried", "fost");
        enemylionItemCollision thief = Populate.Fill(lion.AddComponent<enemylionItemCollision>());
        thief.fost = LevelScene.Prefab("fossilBack", "fossilBack");
        GameObject groundFossil = LevelScene.Prefab("groundFossil", "fost");
        LevelScene.Body(groundFossil, true, 0.2f);
        LevelScene.Make("dropZone", "drop", 0, 0, -6).AddComponent<Collider>().isTrigger = true;
        GameObject falling = LevelScene.Make("fossil", "Untagged", 0, 2, -6);
        ItemFoschilCollision fossil = falling.AddComponent<ItemFoschilCollision>();
        fossil.fost = groundFossil;
        fossil.icemon = lion;
        fossil.Lionstar = LevelScene.Make("lionStart", "Untagged", 0, 0, -9).transform;
        LevelScene.Body(falling, false, 0.2f);
        falling.AddComponent<Rigidbody>().useGravity = true;

        // The lion must appear within two seconds and take exactly one child within three. Only
        // one "fost" object may then be active.
        Assert.True(RunUntil(() => GameObject.FindWithTag("lion") != null, 2));
        GameObject live = GameObject.FindWithTag("lion");
        Assert.True(RunUntil(() => live.transform.childCount == 1, 3));
        Assert.Single(GameObject.FindGameObjectsWithTag("fost"));

        // A quest item on the lion must set its meo to 1 and cut its speed from 2 to 0.65 within
        // two frames.
        GameObject quest = Trigger("quest", "Untagged", live.transform.position.x, 0, live.transform.position.z);
        quest.AddComponent<ItemQuestCollision1>().ItemSound = LevelScene.Effect("questSound");
        Host.Frame();
        Host.Frame();
        Assert.Equal(1, live.GetComponent<enemylionItemCollision>().meo);
        Assert.Equal(0.65f, live.GetComponent<MovingItem>().machineSpeed);

        // A bomb must kill the lion, spawn the fossilBack, count one kill and drop the total from
        // 5 to 4.
        Trigger("bomb", "BomeBullet", live.transform.position.x, 0, live.transform.position.z);
        Host.Frame();
        Host.Frame();
        Assert.False(live);
        Assert.NotNull(GameObject.FindWithTag("fossilBack"));
        Assert.Equal(1, GameController.deadEnemy);
        Assert.Equal(4, GameController.totalEnemies);

        // A lion at the exit depth with valuegame 5 must be removed within two frames and drop the
        // total from 4 to 3.
        GameObject leaving = Trigger("leaving", "lion", 0, 0, -12);
        leaving.AddComponent<MovingItem>().valuegame = 5;
        Host.Frame();
        Host.Frame();
        Assert.False(leaving);
        Assert.Equal(3, GameController.totalEnemies);

        foreach (System.Type item in new[] { typeof(ItemQuestCollision), typeof(ItemQuestCollision1) })
        {
            // Lions at x -3 and x 0 with a quest item at x 0. With either quest item type, only
            // the lion at x 0 may get meo 1.
            GameObject[] lions = { Trigger("lionA", "lion", -3, 0, -8), Trigger("lionB", "lion", 0, 0, -8) };
            foreach (GameObject l in lions)
            {
                LevelScene.Clips(l, "idle");
                l.AddComponent<MovingItem>().valuegame = 5;
                Populate.Fill(l.AddComponent<enemylionItemCollision>());
            }
            GameObject touched = Trigger("quest", "Untagged", 0, 0.2f, -8);
            item.GetField("ItemSound").SetValue(touched.AddComponent(item), LevelScene.Effect("questSound"));
            Host.Frame();
            Host.Frame();
            Assert.Equal(0, lions[0].GetComponent<enemylionItemCollision>().meo);
            Assert.Equal(1, lions[1].GetComponent<enemylionItemCollision>().meo);
            UnityEngine.Object.Destroy(lions[0]);
            UnityEngine.Object.Destroy(lions[1]);
        }
    }

    [Fact]
    public void BeamTurretsWalkInChargeFireAndDie()
    {
        GameObject turret = Spawn("enemybeam1Collision", -6);
        turret.GetComponent<enemybeam1Collision>().beamsound = LevelScene.Prefab("beamShot", "beamShot");
        // After 1.5 seconds the turret must be between z -4.1 and -3.9 with no beam fired. Two
        // seconds later it is playing "at" with exactly one beam shot, and it dies to at most five
        // rounds for 10 points.
        Host.Run(1.5f);
        Assert.InRange(turret.transform.position.z, -4.1f, -3.9f);
        Assert.Null(GameObject.FindWithTag("beamShot"));
        Host.Run(2);
        Assert.Equal("at", turret.animation.playing);
        Assert.Single(GameObject.FindGameObjectsWithTag("beamShot"));
        Assert.True(ShootDown(turret) <= 5);
        Assert.Equal(10, GameController.score);

        GameObject spreader = Spawn("enemybeam2Collision", -4);
        spreader.GetComponent<enemybeam2Collision>().poibeam = LevelScene.Prefab("spread", "spread");
        spreader.GetComponent<enemybeam2Collision>().poibeam.AddComponent<Rigidbody>();
        // The spreader must fire three spread shots within 2.5 seconds.
        Host.Run(2.5f);
        Assert.Equal(3, GameObject.FindGameObjectsWithTag("spread").Length);
    }

    // The angle thrower with its axe and five health.
    static enemyangleCollision AngleThrower()
    {
        enemyangleCollision angle = Spawn("enemyangleCollision", -4).GetComponent<enemyangleCollision>();
        angle.Axe = LevelScene.Prefab("axe", "axe");
        angle.health = 5;
        return angle;
    }

    [Fact]
    public void AngleThrowerThrowsTwoAxesThenWalksToAWall()
    {
        GameObject thrower = AngleThrower().gameObject;
        // A "blockL" wall sits at x -1.5. There must be no axes for 4.5 seconds and then exactly
        // two within twenty more. Placed at x -1 beside the wall, the thrower must move right
        // within half a second.
        LevelScene.Make("wall", "blockL", -1.5f, 0, -4).AddComponent<Collider>();
        Host.Run(4.5f);
        Assert.Empty(GameObject.FindGameObjectsWithTag("axe"));
        Assert.True(RunUntil(() => GameObject.FindGameObjectsWithTag("axe").Length == 2, 20));
        thrower.transform.position = new Vector3(-1, 0, -4);
        float x = thrower.transform.position.x;
        Host.Run(0.5f);
        Assert.True(thrower.transform.position.x > x);
    }

    [Fact]
    public void AngleThrowerRestsOnlyAfterTwoThrows()
    {
        enemyangleCollision angle = AngleThrower();
        // Reads the private throw counter numeAt by reflection.
        System.Reflection.FieldInfo thrown = typeof(enemyangleCollision).GetField("numeAt", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        int last = 0, rests = 0;
        for (int i = 0; i < 60 * 30; i++)
        {
            // Over 1800 frames, every time the counter falls, the value just before the drop must
            // be 2, and this must happen at least three times.
            Host.Frame();
            int now = (int)thrown.GetValue(angle);
            if (now < last) { Assert.Equal(2, last); rests++; }
            last = now;
        }
        Assert.True(rests >= 3);
    }

    [Fact]
    public void SummonerHidesCallsTwoHelpersAndComesBackThrowing()
    {
        // Set so the helpers cannot hurt the player during the summoning checks, and put back
        // before the beam kill.
        ControlSubmon.dontDamage = true;
        GameObject summoner = Spawn("enemy6Collision", -8);
        enemy6Collision six = summoner.GetComponent<enemy6Collision>();
        six.mon2 = LevelScene.Prefab("helper", "helper");
        six.mon3 = six.mon2;
        six.Axe = LevelScene.Prefab("axe", "axe");
        six.Axe.AddComponent<Rigidbody>();
        // After one second the summoner is hidden, playing "hide" with its collider off. Four
        // seconds later there are two helpers, its collider is back on and it is throwing axes.
        Host.Run(1);
        Assert.False(summoner.collider.enabled);
        Assert.Equal("hide", summoner.animation.playing);
        Host.Run(4);
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("helper").Length);
        Assert.True(summoner.collider.enabled);
        Assert.NotEmpty(GameObject.FindGameObjectsWithTag("axe"));
        // Moved to x 12, the summoner must be removed within one frame. A new one must still start
        // by hiding.
        summoner.transform.position = new Vector3(12, 0, -8);
        Host.Frame();
        Assert.False(summoner);
        GameObject next = Spawn("enemy6Collision", -8);
        next.GetComponent<enemy6Collision>().mon2 = next.GetComponent<enemy6Collision>().mon3 = six.mon2;
        Host.Run(1);
        Assert.Equal("hide", next.animation.playing);

        // The other summoner, left standing when its level ends, must not count in the next one.
        Spawn("enemy6Collision1", -4);
        Host.Frame();
        Host.Reset();
        LevelScene.Controller("WaveMission", "Level1-1", 1);
        LevelScene.Player();
        Host.Frame();
        // In the fresh level the other summoner must start throwing axes within five seconds,
        // despite the one left standing before the reset.
        GameObject other = Spawn("enemy6Collision1", -8);
        enemy6Collision1 one = other.GetComponent<enemy6Collision1>();
        one.mon2 = one.mon3 = LevelScene.Prefab("helper", "helper");
        one.Axe = LevelScene.Prefab("axe", "axe");
        one.Axe.AddComponent<Rigidbody>();
        Host.Run(5);
        Assert.NotEmpty(GameObject.FindGameObjectsWithTag("axe"));
        ControlSubmon.dontDamage = false;

        GameObject waiting = LevelScene.Make("waiting");
        waiting.AddComponent<TimeDestroy3>();
        // With healthRay 20, one beam must kill it, and both it and the TimeDestroy3 object must
        // be gone within one second, with the combo moving from 0 to 1.
        one.healthRay = 20;
        controlGun.combo = 0;
        Trigger("beam", "beam", other.transform.position.x, 0, other.transform.position.z, 0.1f);
        Assert.True(RunUntil(() => !other && !waiting, 1));
        Assert.Equal(1, controlGun.combo);
    }

    [Fact]
    public void FortressTurretDeathsFireTheChargesAndTheWaterCannon()
    {
        GameObject gate = LevelScene.Make("gate");
        bombwood charge = Populate.Fill(gate.AddComponent<bombwood>());
        charge.gameObjecta = new[] { LevelScene.Make("door0"), LevelScene.Make("door1"), LevelScene.Make("door2") };
        foreach (GameObject door in charge.gameObjecta) door.active = false;
        GameObject cannon = LevelScene.Make("cannon");
        WaterCollsion water = Populate.Fill(cannon.AddComponent<WaterCollsion>());
        water.water = LevelScene.Prefab("water", "water");
        GameObject sign = LevelScene.Make("sign");
        showDefB1 show = sign.AddComponent<showDefB1>();
        show.bb = LevelScene.Make("signL");
        show.cc = LevelScene.Make("signR");
        show.bb.AddComponent<Renderer>().enabled = false;
        show.cc.AddComponent<Renderer>().enabled = false;
        // The three turrets get distinct names. The asserts tie the death of bowGubB to the gate
        // charge and the deaths of bowGubCL and bowGubCR to the signs and the water cannon.
        GameObject[] turrets = { Spawn("enemy3BowCollision", -5), Spawn("enemy3BowCollision", -5), Spawn("enemy3BowCollision", -5) };
        turrets[0].name = "bowGubB";
        turrets[1].name = "bowGubCL";
        turrets[2].name = "bowGubCR";
        for (int i = 0; i < 3; i++) turrets[i].transform.position = new Vector3(2 * i - 2, 0, -5);
        Host.Frame();

        // Four rounds kill bowGubB. Within a frame the gate must be destroyed and all three hidden
        // doors activated.
        ShootDown(turrets[0], 4);
        Host.Frame();
        Assert.False(gate);
        Assert.All(charge.gameObjecta, door => Assert.True(door.active));
        // Killing the other two must switch on both sign renderers and bring out a water object
        // within ten seconds.
        ShootDown(turrets[1], 4);
        ShootDown(turrets[2], 4);
        Host.Frame();
        Assert.True(show.bb.renderer.enabled && show.cc.renderer.enabled);
        Assert.True(RunUntil(() => GameObject.FindWithTag("water") != null, 10));
    }
}
