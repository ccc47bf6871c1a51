// The player's jobs (P1-P10), through the player's scripts as the level scene joins them.
using StandIn;
using UnityEngine;
using Xunit;

public class PlayerTests : SceneTest
{
    /// <summary>
    /// xUnit builds a new instance for each test, so the constructor makes a fresh controller,
    /// player and gun every time.
    /// </summary>
    readonly GameController level;
    readonly GameObject player;
    readonly controlGun gun;

    public PlayerTests()
    {
        level = LevelScene.Controller("WaveMission", "Level1-1", 1);
        player = LevelScene.Player();
        // gun is the player's own controlGun, whose joyButton the fire tests touch.
        gun = player.GetComponent<controlGun>();
    }

    static Touch On(GUITexture button, TouchPhase phase)
    {
        // Touches the centre of the button's pixelInset, which is the point the button scripts are
        // tested against.
        return Host.Touch(button.pixelInset.center.x, button.pixelInset.center.y, phase);
    }

    /// <summary>
    /// FindGameObjectsWithTag counts only active objects, and spawned bullets, warnings and sharks
    /// are counted this way.
    /// </summary>
    static int Count(string tag) { return GameObject.FindGameObjectsWithTag(tag).Length; }

    static GameObject Tagged(string name, string tag)
    {
        // Tagging the effect lets Count see whatever a script spawns from it.
        GameObject go = LevelScene.Effect(name);
        go.tag = tag;
        return go;
    }

    // A target with the real enemy script that dies to the next hit.
    static GameObject Target(float x, float z, string tag = "enemy1")
    {
        // health 0 makes the next hit fatal. The explosion, clips and the coin, hp and star drops
        // are set so that the kill can run.
        GameObject enemy = LevelScene.Make("target", tag, x, 0, z);
        enemy1Collision script = enemy.AddComponent<enemy1Collision>();
        script.health = 0;
        script.points = 10;
        script.explosion = script.explosionSound = LevelScene.Effect("explosion");
        script.Item = new[] { LevelScene.Effect("coin"), LevelScene.Effect("hp"), LevelScene.Effect("star") };
        LevelScene.Clips(enemy, "at", "die");
        LevelScene.Body(enemy, false);
        return enemy;
    }

    [Fact]
    public void TiltSteersThePlayerWithinItsSidesUnlessFrozenByIce()
    {
        // A tilt of +1 on y moves the player toward positive x: partway after 0.2 seconds, then
        // held at 0.9, the right limit, after two more.
        Host.SetAcceleration(new Vector3(0, 1, 0));
        Host.Run(0.2f);
        Assert.InRange(player.transform.position.x, 0.001f, 0.89f);
        Host.Run(2);
        Assert.Equal(0.9f, player.transform.position.x, 3);

        Host.SetAcceleration(new Vector3(0, -1, 0));
        // An ice shot at x 0.9 freezes the steering. After 0.8 seconds the shot is gone and the
        // player is still at 0.9 despite the opposite tilt. Two seconds later the player has
        // reached the left limit of -1.
        IceAmmoCollsion ice = Trigger("iceShot", "Untagged", 0.9f).AddComponent<IceAmmoCollsion>();
        ice.bome = ice.bomeSound = LevelScene.Effect("ice");
        Host.Run(0.8f);
        Assert.False(ice);
        Assert.Equal(0.9f, player.transform.position.x, 3);
        Host.Run(2);
        Assert.Equal(-1, player.transform.position.x, 3);
    }

    [Fact]
    public void SteeringVariantsFollowTheTilt()
    {
        GameObject runner = LevelScene.Make("runner");
        // With speedPlayer 1 and a tilt of 0.5, one second brings the runner to z 1 and x 5, turns
        // the turner to 210 degrees and brings the walker to z 2.
        runner.AddComponent<playerMoveing1>().speedPlayer = 1;
        GameObject turner = LevelScene.Make("turner");
        turner.AddComponent<playerRotate>();
        GameObject walker = LevelScene.Make("walker");
        walker.AddComponent<playermove>();
        GameObject orbiter = LevelScene.Make("orbiter", "Untagged", 0, 0, 0);
        LevelScene.Clips(orbiter, "at", "idle");
        GameObject joint = LevelScene.Make("joint7");
        joint.transform.parent = LevelScene.Make("gunNor").transform;
        joint.transform.parent.parent = LevelScene.Make("Root").transform;
        // The joint7 under gunNor under Root chain is built beneath the orbiter before
        // playerMoveingaround is added.
        joint.transform.parent.parent.parent = orbiter.transform;
        playerMoveingaround around = orbiter.AddComponent<playerMoveingaround>();
        // The pivot sits 2 units behind the orbiter, so the radius is 2. After a second at a tilt
        // of 0.5 the orbiter has turned 10 degrees, to x = 2·sin 10° ≈ 0.347.
        around.target = LevelScene.Make("pivot", "Untagged", 0, 0, -2).transform;
        around.Lside = -5;
        around.Rside = 5;
        Host.SetAcceleration(new Vector3(0, 0.5f, 0));
        Host.Run(1);
        Assert.Equal(1, runner.transform.position.z, 1);
        Assert.Equal(5, runner.transform.position.x, 1);
        Assert.Equal(210, turner.transform.eulerAngles.y, 0);
        Assert.Equal(2, walker.transform.position.z, 1);
        Assert.Equal(2, Vector3.Distance(orbiter.transform.position, around.target.position), 2);
        Assert.Equal(2 * System.Math.Sin(10 * Mathf.Deg2Rad), orbiter.transform.position.x, 2);
        // dontMove holds the orbiter for just under a second: it has not moved after 0.9 seconds
        // and is moving again by 1.1.
        around.dontMove();
        Host.Run(0.9f);
        Assert.Equal(2 * System.Math.Sin(10 * Mathf.Deg2Rad), orbiter.transform.position.x, 2);
        Host.Run(0.2f);
        Assert.True(orbiter.transform.position.x > 2 * System.Math.Sin(10 * Mathf.Deg2Rad) + 0.01f);
    }

    [Fact]
    public void StandingStillWarnsThenBringsTheSharkUnlessTheLevelEnded()
    {
        playerMoveing move = player.GetComponent<playerMoveing>();
        // Standing still brings one warning by 2.5 seconds and the shark by 4.5.
        move.wornnig = Tagged("warning", "warning");
        move.Shark = Tagged("shark", "shark");
        Host.Run(2.5f);
        Assert.Equal(1, Count("warning"));
        Assert.Equal(0, Count("shark"));
        Host.Run(2);
        Assert.Equal(1, Count("shark"));
    }

    [Fact]
    public void NoSharkComesOnceTheLevelHasEnded()
    {
        playerMoveing move = player.GetComponent<playerMoveing>();
        move.Shark = Tagged("shark", "shark");
        Host.Frame();
        // Setting endFadeA after the first frame is enough to keep any shark away for the next
        // five seconds.
        GameController.endFadeA = true;
        Host.Run(5);
        Assert.Equal(0, Count("shark"));
    }

    [Fact]
    public void HeldFireButtonShootsAndChainedKillsUpgradeTheGun()
    {
        gun.machie.GetComponent<bulletMoving>().speedBulleta = 5;
        // A Began touch alone fires nothing in half a second. Only a Stationary hold fires, at six
        // or seven bullets per second.
        Host.SetTouches(On(gun.joyButton, TouchPhase.Began));
        Host.Run(0.5f);
        Assert.Equal(0, Count("MachineBullet"));
        Host.SetTouches(On(gun.joyButton, TouchPhase.Stationary));
        Host.Run(1);
        Assert.InRange(Count("MachineBullet"), 6, 7);

        // Five targets four units ahead die to the stream. The next frame sets machieType 1 and
        // combo 6 and leaves OpenAmmo false.
        for (int i = 0; i < 5; i++) Target(0, -4);
        Host.Run(1);
        Assert.Equal(5, GameController.deadEnemy);
        Host.Frame();
        Assert.Equal(1, gun.machieType);
        Assert.Equal(6, controlGun.combo);
        Assert.False(controlGun.OpenAmmo);

        // The ammo pickup raises machieType to 2 and combo to 15.
        Trigger("ammoItem", "Untagged").AddComponent<AmmonormalCollsion>().ItemSound = LevelScene.Effect("itemSound");
        Host.Frame();
        Host.Frame();
        Assert.Equal(2, gun.machieType);
        Assert.Equal(15, controlGun.combo);

        // A target with health 5 placed almost on the player sets combo back to 0 and sets
        // OpenAmmo.
        GameObject runner = Target(0, 0.3f);
        runner.GetComponent<enemy1Collision>().health = 5;
        Host.Frame();
        Assert.Equal(0, controlGun.combo);
        Assert.True(controlGun.OpenAmmo);
    }

    [Fact]
    public void ComboLapsesWithoutAKillAndTheGunDropsBack()
    {
        Host.SetTouches(On(gun.joyButton, TouchPhase.Stationary));
        Target(0, -4);
        // One kill makes combo 1. It still holds at 4.5 seconds and has dropped to 0 by 5.7.
        Host.Run(0.5f);
        Assert.Equal(1, controlGun.combo);
        Host.Run(4);
        Assert.Equal(1, controlGun.combo);
        Host.Run(1.2f);
        Assert.Equal(0, controlGun.combo);

        // The pickup's combo 15 and machieType 2 still hold 5.5 seconds later, and both fall to 0
        // within five more. Five new kills then lift the gun to type 1 again.
        Trigger("ammoItem", "Untagged").AddComponent<AmmonormalCollsion>().ItemSound = LevelScene.Effect("itemSound");
        Host.Run(5.5f);
        Assert.Equal(15, controlGun.combo);
        Assert.Equal(2, gun.machieType);
        Host.Run(5);
        Assert.Equal(0, controlGun.combo);
        Assert.Equal(0, gun.machieType);
        for (int i = 0; i < 5; i++) Target(0, -4);
        Host.Run(1);
        Assert.Equal(1, gun.machieType);
    }

    [Fact]
    public void BombButtonLobsAShellThatBlastsAndItemsRefillUpToFifteen()
    {
        controlGunLeft launcher = GameObject.FindWithTag("bomeshoot").GetComponent<controlGunLeft>();
        // The shell has gravity, so its lob comes down and leaves a radiusBome blast within two
        // seconds. The launcher is found by its bomeshoot tag.
        GameObject shell = LevelScene.Prefab("shell", "BomeBullet");
        bulletPojectice lob = shell.AddComponent<bulletPojectice>();
        lob.explosion = lob.explosionSound = LevelScene.Effect("shellFx");
        lob.radiusBome = Tagged("blast", "radiusBome");
        Rigidbody body = shell.AddComponent<Rigidbody>();
        body.useGravity = true;
        launcher.gunBomb = shell;
        GUIText count = Hud<SentMessageBomb>(true).guiText;
        // The bomb count reads 3 after 1.1 seconds. One tap drops it to 2, spawns one shell and
        // leaves timeDl above 0.
        Host.Run(1.1f);
        Assert.Equal("3", count.text);

        Host.SetTouches(On(launcher.joyButton, TouchPhase.Began));
        Host.Frame();
        Host.SetTouches();
        Host.Frame();
        Assert.Equal("2", count.text);
        Assert.Equal(1, Count("BomeBullet"));
        Assert.True(controlGunLeft.timeDl > 0);
        Assert.True(RunUntil(() => Count("radiusBome") > 0, 2));

        // Eight bomb pickups bring bomber to 15, which is the test's upper bound.
        for (int i = 0; i < 8; i++) Trigger("bombItem", "Untagged", 0, 0, 0).AddComponent<AmmoBombCollsion>().ItemSound = LevelScene.Effect("itemSound");
        Host.Frame();
        Host.Frame();
        Assert.Equal(15, controlGunLeft.bomber);
    }

    [Fact]
    public void TwentyKillChargesGiveANukeThatATapFiresWithTheShake()
    {
        GameObject nukeButton = LevelScene.Make("nukeLauncher");
        controlGunBomb nuke = nukeButton.AddComponent<controlGunBomb>();
        // At Rect(40, 300, 100, 100), On touches the nuke button at (90, 350).
        nuke.joyButton = LevelScene.Button("nukeButton", "Untagged", new Rect(40, 300, 100, 100));
        nuke.gunNuke = Tagged("nuke", "nuke");
        GUIText count = Hud<SentMessageNuke>(true).guiText;
        GUITexture bar = Hud<SentMessagenukebar1>().guiTexture;
        GameObject ready = LevelScene.Make("nukeReady");
        ready.AddComponent<AudioSource>();
        Hud<FirebuttonNukeColor>().soundon = ready;
        Animation shake = GameObject.FindWithTag("MainCamera").animation;
        Host.Frame();
        // Ten timekillcount calls make the bar 56 wide but give no nuke. Ten more make the count
        // 1, and a second later the ready sound has played once.
        for (int i = 0; i < 10; i++) gun.timekillcount();
        Host.Frame();
        Assert.Equal(56, bar.pixelInset.width);
        Assert.Equal("0", count.text);
        for (int i = 0; i < 10; i++) gun.timekillcount();
        Host.Frame();
        Host.Frame();
        Assert.Equal("1", count.text);
        Host.Run(1);
        Assert.Equal(1, ready.audio.timesPlayed);
        // A tap fires the nuke, plays bomcam on the main camera's animation and sets the count
        // back to 0.
        Host.SetTouches(On(nuke.joyButton, TouchPhase.Began));
        Host.Frame();
        Host.SetTouches();
        Host.Frame();
        Assert.Equal(1, Count("nuke"));
        Assert.Equal("bomcam", shake.playing);
        Assert.Equal("0", count.text);
    }

    [Fact]
    public void KillsChargeTheBeamGaugeAndLightAndTheFireButtonShootsTheBeam()
    {
        // enemies slots 0 to 5 are filled with wave enemy prefabs before PressStart.
        for (int i = 0; i < 6; i++) level.enemies[i] = LevelScene.Prefab("waveEnemy");
        PressStart();
        GameObject gauge = LevelScene.Make("beamGauge");
        beampower power = gauge.AddComponent<beampower>();
        power.beam = gauge.AddComponent<Renderer>();
        // There are eight charge textures. With numLastBomb at 0 the gauge shows beam0 and the
        // light is off. At 20 it shows beam7, the last one, and the light is on.
        power.beamCharge = new Texture2D[8];
        for (int i = 0; i < 8; i++) power.beamCharge[i] = LevelScene.Tex("beam" + i);
        LevelScene.Make("beamLight", "light").AddComponent<Light>();
        LevelScene.Make("lightSwitch").AddComponent<beampowerLight>();
        Host.Frame();
        Assert.Equal("beam0", power.beam.material.mainTexture.name);
        Assert.False(GameObject.FindWithTag("light").light.enabled);
        GameController.numLastBomb = 20;
        Host.Frame();
        Assert.Equal("beam7", power.beam.material.mainTexture.name);
        Assert.True(GameObject.FindWithTag("light").light.enabled);

        // A target with health 15 stands ahead when Fire is clicked. Fire then stops being drawn,
        // the beam kills the target within three seconds and numLastBomb ends at 1.
        GameObject enemy = Target(0, -4);
        enemy.GetComponent<enemy1Collision>().health = 15;
        Assert.True(Host.ClickButton("Fire"));
        Host.Frame();
        Host.Frame();
        Assert.DoesNotContain(Host.Controls, c => c.text == "Fire");
        Assert.True(RunUntil(() => !enemy, 3));
        Assert.Equal(1, GameController.numLastBomb);
    }

    [Fact]
    public void HitsHurtAndFlashThePlayerAndDeathEndsTheGame()
    {
        // The body renderer is found by the cr tag. One enemy bullet takes health to 34 and sets
        // the green channel to 0.2.
        Renderer body = GameObject.FindWithTag("cr").renderer;
        Host.Frame();
        Trigger("shot", "EnemyMachineBullet");
        Host.Frame();
        Assert.Equal(34, playerCollision.health);
        Assert.Equal(0.2f, body.material.color.g, 3);

        // Four seconds of poison take about 0.8 more, leaving health between 33.15 and 33.25.
        posionAmmoCollsion poison = Trigger("poison", "Untagged").AddComponent<posionAmmoCollsion>();
        poison.bome = poison.bomeSound = LevelScene.Effect("poisonFx");
        Host.Run(4);
        Assert.InRange(playerCollision.health, 33.15f, 33.25f);

        // With BossKrakanCollision.health at 400, a krakan beam trigger costs about 0.5 health.
        BossKrakanCollision.health = 400;
        Trigger("krakanBeam", "Untagged", 0, 0, -0.2f).AddComponent<krakanBeamMoving>();
        Host.Frame();
        Assert.InRange(playerCollision.health, 32.65f, 32.75f);

        // At health 1 a single bullet sets gameOver, and the player object is gone 0.3 seconds
        // later.
        playerCollision.health = 1;
        Trigger("shot", "EnemyMachineBullet");
        Host.Frame();
        Assert.True(GameController.gameOver);
        Host.Run(0.3f);
        Assert.False(player);
    }

    [Fact]
    public void PoisonAloneEndsTheGameWhenHealthRunsOut()
    {
        Host.Frame();
        // At health 1.1, one poison() call runs health out within a second, so poison alone ends
        // the game.
        playerCollision.health = 1.1f;
        player.GetComponent<playerCollision>().poison();
        Host.Run(1);
        Assert.True(GameController.gameOver);
        Host.Run(0.3f);
        Assert.False(player);
    }

    [Fact]
    public void PickUpsPayCoinsHealAndCountStars()
    {
        level.itemMission = 5;
        // At health 30 the hp pickup has room to add its 5. One coin, one hp and one star give
        // money 1, score 900, health 35 and star 1.
        playerCollision.health = 30;
        Host.Frame();
        Trigger("coin", "Untagged").AddComponent<ItemCoinCollision>().ItemSound = LevelScene.Effect("coinSound");
        Trigger("hp", "Untagged").AddComponent<ItemHPCollision>().ItemSound = LevelScene.Effect("hpSound");
        Trigger("star", "Untagged").AddComponent<ItemQuestCollision>().ItemSound = LevelScene.Effect("starSound");
        Host.Frame();
        Host.Frame();
        Assert.Equal(1, GameController.money);
        Assert.Equal(900, GameController.score);
        Assert.Equal(35, playerCollision.health);
        Assert.Equal(1, playerCollision.star);

        GameObject drifting = LevelScene.Make("coin", "Untagged", 0, 0, -3);
        // itemMoving carries the coin from z -3 to about -1 in one second.
        drifting.AddComponent<itemMoving>();
        Host.Run(1);
        Assert.Equal(-1, drifting.transform.position.z, 1);
    }

    [Fact]
    public void ShieldAbsorbsEnemiesForTenSecondsAndASecondPickUpRefreshesIt()
    {
        // The guard prefab is tagged guard so that Count sees it. A pickup spawns one guard,
        // clears OpenGuard and shows the timer.
        player.GetComponent<playerCollision>().guard = LevelScene.Prefab("guard", "guard");
        GuardCollision guard = player.GetComponent<playerCollision>().guard.AddComponent<GuardCollision>();
        guard.explosion = guard.explosionSound = LevelScene.Effect("guardFx");
        LevelScene.Body(guard.gameObject, true, 1);
        GUITexture timer = Hud<SentMessageGuardDelay>().guiTexture;
        Host.Frame();
        GameController.totalEnemies = 3;
        Trigger("shieldItem", "Untagged").AddComponent<guard1Collsion>().ItemSound = LevelScene.Effect("itemSound");
        Host.Frame();
        Host.Frame();
        Assert.Equal(1, Count("guard"));
        Assert.False(playerCollision.OpenGuard);
        Assert.True(timer.enabled);

        // A target with health 5 at z -1.2 runs into the guard and dies. totalEnemies drops from 3
        // to 2 and player health stays at 35.
        GameObject enemy = Target(0, -1.2f);
        enemy.GetComponent<enemy1Collision>().health = 5;
        Host.Frame();
        Host.Frame();
        Assert.False(enemy);
        Assert.Equal(2, GameController.totalEnemies);
        Assert.Equal(35, playerCollision.health);
        // An enemy bullet that reaches the guard is destroyed, and totalEnemies does not change.
        Trigger("shot", "EnemyMachineBullet", 0, -1.2f, 0, 0.1f);
        Host.Frame();
        Assert.Equal(0, Count("EnemyMachineBullet"));
        Assert.Equal(2, GameController.totalEnemies);
        Host.Run(5);
        // A second pickup at five seconds restarts the ten seconds. One guard is still there eight
        // seconds later, none two seconds after that, and then OpenGuard is set again.
        Trigger("shieldItem", "Untagged").AddComponent<guard1Collsion>().ItemSound = LevelScene.Effect("itemSound");
        Host.Frame();
        Host.Frame();
        Assert.Equal(1, Count("guard"));
        Host.Run(8);
        Assert.Equal(1, Count("guard"));
        Host.Run(2);
        Assert.Equal(0, Count("guard"));
        Assert.True(playerCollision.OpenGuard);
    }

    [Fact]
    public void KeysMoveAndFireAndADragTurnsTheGun()
    {
        GameObject shooter = LevelScene.Make("shooter");
        playerFire fire = shooter.AddComponent<playerFire>();
        fire.projectile = Tagged("projectile", "projectile");
        fire.ff = shooter.transform;
        // Holding the up arrow for a second moves the shooter to z -1, and holding Fire1 spawns
        // two projectiles.
        Host.SetKey(KeyCode.UpArrow, true);
        Host.SetButton("Fire1", true);
        Host.Run(1);
        Assert.Equal(-1, shooter.transform.position.z, 1);
        Assert.Equal(2, Count("projectile"));

        GameObject turret = LevelScene.Make("turret");
        gunRotate rotate = turret.AddComponent<gunRotate>();
        rotate.joyButton = LevelScene.Button("aim", "Untagged", new Rect(0, 0, 200, 200));
        // A Moved touch inside the aim rect turns the turret by its x delta, to 10 degrees. With
        // two touches only the one inside the rect counts, adding 10 more to reach 20. Ending the
        // touch returns the turret to 0.
        Host.SetTouches(Host.Touch(100, 100, TouchPhase.Moved, 10, 0));
        Host.Frame();
        Assert.Equal(10, turret.transform.eulerAngles.y, 1);
        Host.SetTouches(Host.Touch(300, 300, TouchPhase.Moved, 30, 0), Host.Touch(100, 100, TouchPhase.Moved, 10, 0));
        Host.Frame();
        Assert.Equal(20, turret.transform.eulerAngles.y, 1);
        Host.SetTouches(Host.Touch(100, 100, TouchPhase.Ended));
        Host.Frame();
        Assert.Equal(0, turret.transform.eulerAngles.y, 1);
    }
}
