// The level controller's jobs (L1-L11), through GameController as the level scenes join it.
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

public class LevelFlowTests : SceneTest
{
    /// <summary>
    /// Compares the string against the text, style and image of every control in Host.Controls, so
    /// one helper can check labels, button styles and pictures.
    /// </summary>
    static bool Drawn(string textOrStyle) { return Host.Controls.Any(c => c.text == textOrStyle || c.style == textOrStyle || c.image == textOrStyle); }

    [Fact]
    public void TapToStartLetsTheMissionRun()
    {
        GameController level = LevelScene.Wave();
        Host.Run(0.5f);
        Assert.True(GameController.fading);
        Assert.True(GameController.OpenGUI);
        // Half a second in, the start button is not drawn yet, so the click below is polled
        // instead of made at once.
        Assert.False(Drawn("BBfadeOut"));

        // The lambda both clicks and reports success. RunUntil keeps retrying it until ClickButton
        // finds BBfadeOut, and fails after 2 seconds.
        Assert.True(RunUntil(() => Host.ClickButton("BBfadeOut"), 2));
        Host.Frame();
        Assert.False(GameController.fading);
        Assert.False(GameController.OpenGUI);
        // This second frame is needed because styleGameon, totalEnemies and the pause button are
        // only expected one frame after the fade flags clear.
        Host.Frame();
        Assert.Equal(6, GameController.styleGameon);
        Assert.Equal(8, GameController.totalEnemies);
        Assert.True(Drawn("pause"));

        Host.Run(8);
        // Setting timebb to 7 after 8 seconds of play must double the time scale on the next
        // frame. The scale must then drop back to 1 within 6 seconds.
        level.timebb = 7;
        Host.Frame();
        Assert.Equal(2, Time.timeScale);
        Assert.True(RunUntil(() => Time.timeScale == 1, 6));
    }

    [Fact]
    public void WaveMissionShowsItsBannerAndStartsTheNextWaveWhenCleared()
    {
        LevelScene.Wave();
        // HudTexts[1] is the label that shows the wave as current/total, read again once the
        // second wave starts.
        GUIText waveText = LevelScene.HudTexts[1];
        PressStart();
        Assert.True(RunUntil(() => Drawn("WAVE 1"), 2));
        // The banner must appear within 2 seconds and be gone 2.2 seconds later.
        Host.Run(2.2f);
        Assert.False(Drawn("WAVE 1"));
        Assert.Equal("1/7", waveText.text);

        GUITexture fire = GameObject.FindWithTag("player").GetComponent<controlGun>().joyButton;
        // Places a stationary touch at the centre of the gun's joyButton inset, so the gun fires
        // while the wave is played out.
        Host.SetTouches(Host.Touch(fire.pixelInset.center.x, fire.pixelInset.center.y, TouchPhase.Stationary));
        // Allows up to 40 seconds to clear the first wave. The next wave raises totalEnemies from
        // 8 to 10, and at least the 8 first-wave kills are counted.
        Assert.True(RunUntil(() => SentMessagenumWave.NumWave == 2, 40));
        Assert.Equal(10, GameController.totalEnemies);
        Assert.True(GameController.deadEnemy >= 8);
        // The wave label is only expected to read 2/7 one frame after NumWave changes.
        Host.Frame();
        Assert.Equal("2/7", waveText.text);
    }

    /// <summary>
    /// Builds a flag prefab named after the given collision type and attaches that type. ItemSound
    /// is set through reflection so one helper serves all three flag collision types.
    /// </summary>
    static GameObject FlagPrefab(System.Type collision)
    {
        GameObject flag = LevelScene.Prefab(collision.Name);
        flag.AddComponent(collision);
        collision.GetField("ItemSound").SetValue(flag.GetComponent(collision), LevelScene.Effect("flagSound"));
        LevelScene.Body(flag, true);
        return flag;
    }

    [Fact]
    public void DistanceMissionDropsFlagsOnTheWayAndWinsAtTheFinish()
    {
        GameController gc = LevelScene.Controller("DistantMission", "Level1-5", 5);
        // Slots 0 and 1 share one enemy prefab, so whichever slot the controller spawns from
        // yields the same enemy.
        gc.enemies[0] = gc.enemies[1] = LevelScene.Enemy("enemy", typeof(enemy1Collision), 0, 10, 3);
        LevelScene.Player();
        LevelScene.Make("distanceFade").AddComponent<fade1>().fadeOutTexture = LevelScene.Tex("fade1");
        GameObject boatGo = LevelScene.Make("boat", "end1");
        boatGo.AddComponent<GUITexture>();
        SentMessageDistantBoat boat = boatGo.AddComponent<SentMessageDistantBoat>();
        boat.timea = 4;
        boat.flager = new[] { FlagPrefab(typeof(ItemFlagCollision)), FlagPrefab(typeof(ItemFlagCollision1)), FlagPrefab(typeof(ItemFlagCollision2)) };
        boat.spe = new[] { LevelScene.Make("spe0").transform, LevelScene.Make("spe1").transform, LevelScene.Make("spe2").transform };
        boat.flagerGUIon = new[] { LevelScene.Make("flagIcon0"), LevelScene.Make("flagIcon1"), LevelScene.Make("flagIcon2") };
        boat.finish = LevelScene.Prefab("finish");
        boat.finish.AddComponent<endCollsion>().endSound = LevelScene.Effect("endSound");
        LevelScene.Body(boat.finish, true);
        SentMessageDistant bar = Hud<SentMessageDistant>();

        // A frame before the start tap must already set startDistant to 1 and leave every flag
        // icon inactive.
        Host.Frame();
        Assert.Equal(1, GameController.startDistant);
        Assert.All(boat.flagerGUIon, icon => Assert.False(icon.active));
        PressStart();
        Assert.Equal(3, GameController.styleGameon);
        Assert.True(bar.guiTexture.enabled);
        Assert.Equal(8, GameController.totalEnemies);

        // Health is pinned to 10 so that the later value of 35 is checked against a known start.
        playerCollision.health = 10;
        Assert.True(RunUntil(() => boat.flagerGUIon.All(icon => icon.active), 4));
        // All three flag icons must light before the run ends, which is why guiTime has to stay
        // below timea here.
        Assert.True(boat.guiTime < boat.timea);
        Assert.Equal(225.59f * boat.guiTime / boat.timea, boat.guiTexture.pixelInset.y, 2);
        Assert.Equal(35, playerCollision.health);
        Assert.False(GameController.isWin);
        // The finish must win within 8 more seconds, ending the game with a score of 900.
        Assert.True(RunUntil(() => GameController.isWin, 8));
        Assert.True(GameController.gameOver);
        Assert.Equal(900, GameController.score);
    }

    [Fact]
    public void StarMissionIsWonWhenTheStarsReachTheTarget()
    {
        GameController gc = LevelScene.Controller("DiamonItemMission", "level1-4", 4);
        // The target is two stars. The first comes from enemy slot 9 spawned at the origin, and
        // the second from the trigger built below.
        gc.itemMission = 2;
        gc.enemies[9] = LevelScene.Prefab("starPickup");
        gc.enemies[9].AddComponent<ItemQuestCollision>().ItemSound = LevelScene.Effect("starSound");
        LevelScene.Body(gc.enemies[9], true);
        gc.SpwanDeploy[0].position = Vector3.zero;
        LevelScene.Player();
        GameObject secondStar = Trigger("star1", "Untagged", 0, 0, -3);
        secondStar.AddComponent<ItemQuestCollision1>().ItemSound = LevelScene.Effect("starSound");
        secondStar.active = false;
        GUIText count = Hud<SentMessageDiamon>(true).guiText;
        GUITexture mode = Hud<SentMessageOnDiamonMs>().guiTexture;

        PressStart();
        Host.Frame();
        Assert.Equal(1, playerCollision.star);
        Assert.False(GameController.isWin);
        // The count label is expected in the form :collected/target.
        Assert.Equal(":1/2", count.text);
        Assert.True(mode.enabled);
        secondStar.active = true;
        Assert.True(RunUntil(() => GameController.isWin, 10));
        Assert.Equal(2, playerCollision.star);
    }

    /// <summary>
    /// Places enemy slots 13 to 18 in a row at z = -5, with x = i - 15, so slot 13 is at x = -2 and
    /// slot 18 at x = 3. Each is a wall worth 100 points, and the scene name carries the given
    /// level number.
    /// </summary>
    static GameController WallLevel(int setNumLv)
    {
        GameController gc = LevelScene.Controller("DestroyMission", "Level1-" + setNumLv, setNumLv);
        for (int i = 13; i <= 18; i++)
        {
            gc.enemies[i].transform.position = new Vector3(i - 15, 0, -5);
            WoodCollision wall = gc.enemies[i].AddComponent<WoodCollision>();
            wall.explosion = wall.explosionSound = LevelScene.Effect("wallExplosion");
            wall.points = 100;
            wall.Item = new[] { LevelScene.Effect("coin"), LevelScene.Effect("hp"), LevelScene.Effect("star") };
            LevelScene.Body(gc.enemies[i], false, 0.2f);
        }
        LevelScene.Player();
        return gc;
    }

    [Fact]
    public void WallMissionCountsTheWallsDownAndWinsOnlyItsLevels()
    {
        GameController gc = WallLevel(3);
        GUITexture mode = Hud<SentMessageOnHome>().guiTexture;
        Host.Frame();
        // The walls stay inactive until the start tap activates them.
        Assert.False(gc.enemies[13].active);
        PressStart();
        Assert.True(gc.enemies[13].active && gc.enemies[18].active);
        Assert.Equal(6, GameController.totalEnemies);
        Assert.True(mode.enabled);
        // Puts a radiusBome trigger on each wall's position. Six walls at 100 points each give the
        // expected score of 600 and leave totalEnemies at 0.
        for (int i = 13; i <= 18; i++) Trigger("blast", "radiusBome", i - 15, 0, -5, 0.3f);
        Host.Frame();
        Assert.Equal(0, GameController.totalEnemies);
        Assert.Equal(600, GameController.score);
        Assert.True(RunUntil(() => GameController.isWin, 2));
    }

    [Fact]
    public void WallMissionOfAnotherLevelIsNotWonByTheWalls()
    {
        // The same six walls in level 4 instead of level 3.
        WallLevel(4);
        PressStart();
        for (int i = 13; i <= 18; i++) Trigger("blast", "radiusBome", i - 15, 0, -5, 0.3f);
        // Runs the same 2 seconds the level 3 test allowed for its win, and still expects no win.
        Host.Run(2);
        Assert.Equal(0, GameController.totalEnemies);
        Assert.False(GameController.isWin);
    }

    [Fact]
    public void BossMissionSpawnsTheBossOnceAndShowsItsMode()
    {
        GameController gc = LevelScene.Controller("BossMission", "levelBoss1", 11);
        // Both boss slots hold one boss-tagged prefab, so the single boss-tagged object found
        // after a second shows only one spawn happened.
        gc.enemies[9] = gc.enemies[10] = LevelScene.Prefab("boss", "boss");
        LevelScene.Player();
        GUITexture mode = Hud<SentMessageOnWaveMs>().guiTexture;
        GUIText modeText = Hud<SentMessageOnWaveMsNum>(true).guiText;
        PressStart();
        Host.Run(1);
        Assert.Equal(2, GameController.styleGameon);
        Assert.Equal(1, GameController.totalBoss);
        Assert.Single(GameObject.FindGameObjectsWithTag("boss"));
        Assert.True(mode.enabled && modeText.enabled);
    }

    // Presses the pause button and runs the frame that opens the menu.
    static void OpenPause()
    {
        Assert.True(Host.ClickButton("PauseM"));
        Host.Frame();
        Host.Frame();
    }

    [Fact]
    public void PauseMenuPausesResumesAndLeavesWithSoundOn()
    {
        GameController gc = LevelScene.Wave();
        PressStart();
        OpenPause();
        Assert.True(AudioListener.pause);
        // The time scale is compared with a small bound instead of exact zero.
        Assert.True(Time.timeScale < 0.001f);
        Assert.True(Host.ClickButton("Resume"));
        Host.Frame();
        Assert.False(AudioListener.pause);
        Assert.Equal(1, Time.timeScale);

        // One extra frame runs after resuming, before the menu is opened a second time.
        Host.Frame();
        OpenPause();
        Assert.True(Host.ClickButton("Restart"));
        Host.Frame();
        Assert.Equal("Level1-1", Host.SceneAsked);
        Assert.False(AudioListener.pause);
        // Unity's bool conversion of an Object is false once it is destroyed, so this checks the
        // restart removed the controller.
        Assert.False(gc);
    }

    [Fact]
    public void PauseMenuMainLevelLoadsTheMapWithSoundOn()
    {
        LevelScene.Wave();
        PressStart();
        OpenPause();
        Assert.True(Host.ClickButton("MainLevel"));
        Host.Frame();
        Assert.Equal("mainlevel", Host.SceneAsked);
        Assert.False(AudioListener.pause);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void ResultScreenAfterAWinSavesAndUnlocksAndOffersTheNextLevel()
    {
        // Level 10 is used so the win unlocks the next world.
        GameController gc = LevelScene.Controller("WaveMission", "Level1-10", 10);
        LevelScene.Player();
        PressStart();
        GameController.score = 500;
        GameController.money = 3;
        gc.PassLevel();
        Host.Frame();
        // The win must set level2_1Enabled and M2Enabled but leave M3Enabled unset.
        Assert.True(PlayerPrefsX.GetBool("level2_1Enabled"));
        Assert.True(PlayerPrefsX.GetBool("M2Enabled"));
        Assert.False(PlayerPrefsX.GetBool("M3Enabled"));
        Assert.Equal(3, PlayerPrefs.GetInt("save1money"));
        // The saved and drawn total is the score of 500 plus 300 plus 3500, which is 4300.
        int total = 500 + 300 + 3500;
        Assert.Equal(total, PlayerPrefs.GetInt("save1score"));
        Assert.True(Drawn("" + total) && Drawn("Level1-10") && Drawn("Win"));
        Assert.True(Host.ClickButton("Next"));
        Host.Frame();
        // Next must ask for the scene named 12.
        Assert.Equal("12", Host.SceneAsked);
    }

    [Fact]
    public void ResultScreenAfterThePlayersDeathOffersRestart()
    {
        LevelScene.Wave();
        PressStart();
        // With health at 1, a single EnemyMachineBullet trigger must end the game as a loss on the
        // next frame.
        playerCollision.health = 1;
        Trigger("shot", "EnemyMachineBullet");
        Host.Frame();
        Assert.True(GameController.gameOver);
        Assert.False(GameController.isWin);
        // The result screen is drawn one frame after gameOver is set.
        Host.Frame();
        Assert.True(Drawn("lose"));
        Assert.False(Drawn("Next"));
        Assert.False(PlayerPrefsX.GetBool("level2Enabled"));
        Assert.True(Host.ClickButton("Restart"));
        Host.Frame();
        Assert.Equal("Level1-1", Host.SceneAsked);
    }

    [Fact]
    public void ResultScreensHoldTimeAndTheirMainLevelLoadsTheMapRunning()
    {
        // Both outcomes are run in one test. Host.Reset clears the previous pass's scene before
        // each level is rebuilt.
        foreach (bool win in new[] { true, false })
        {
            Host.Reset();
            GameController gc = LevelScene.Wave();
            PressStart();
            if (win) gc.PassLevel();
            else
            {
                playerCollision.health = 1;
                Trigger("shot", "EnemyMachineBullet");
            }
            Host.Frame();
            Host.Frame();
            Assert.True(Drawn(win ? "Win" : "lose"));
            Assert.True(Time.timeScale < 0.001f);
            Assert.True(Host.ClickButton("MainLevel"));
            Host.Frame();
            // The result screen asks for MainLevel with a capital, unlike the pause menu's
            // mainlevel. The assertions compare the exact strings.
            Assert.Equal("MainLevel", Host.SceneAsked);
            Assert.Equal(1, Time.timeScale);
        }
    }

    [Fact]
    public void ShakingReleasesTheEggBirdsEggWhichBreaksIntoAnItem()
    {
        GameController gc = LevelScene.Controller("WaveMission", "Level1-1", 1);
        Host.Frame();
        // ItemDrop first runs once on a bare controller with no shake component. The host is then
        // reset and the level rebuilt before the real setup.
        gc.ItemDrop();
        Host.Frame();
        Host.Reset();
        gc = LevelScene.Controller("WaveMission", "Level1-1", 1);
        GameObject item = LevelScene.Prefab("eggItem", "eggItem");
        GameObject egg = LevelScene.Prefab("egg");
        MovingEgg moving = egg.AddComponent<MovingEgg>();
        moving.EggSpeed = 3;
        moving.EggBreak = LevelScene.Effect("eggBreak");
        // All four EggItem slots hold the same prefab, so whichever slot is chosen yields an
        // object tagged eggItem.
        moving.EggItem = new[] { item, item, item, item };
        shake bird = gc.EggBird.AddComponent<shake>();
        bird.Egg = egg;
        bird.come = bird.go = bird.sniper = LevelScene.Effect("birdFx");
        LevelScene.Clips(gc.EggBird, "idle", "excite", "flee");
        Host.Frame();
        gc.ItemDrop();
        Host.Frame();
        // One ItemDrop with the bird set up must count one bird, flying at speed 0.5.
        Assert.Equal(1, GameController.bird);
        Assert.Equal(0.5f, MovingBird.birdSpeed);
        for (int i = 0; i < 30; i++)
        {
            // The z acceleration alternates between 3 and 0, giving 15 jolts over 30 frames. This
            // must raise the bird's speed to 2 and set NumEggItem to 3.
            Host.SetAcceleration(new Vector3(0, 0, i % 2 == 0 ? 3 : 0));
            Host.Frame();
        }
        Assert.Equal(2, MovingBird.birdSpeed);
        Assert.Equal(3, MovingEgg.NumEggItem);
        Assert.True(RunUntil(() => GameObject.FindWithTag("eggItem") != null, 2));
    }

    [Fact]
    public void HudShowsTheScoreHealthBombsNukeAndMode()
    {
        GameController gc = LevelScene.Wave();
        GUIText bombs = Hud<SentMessageBomb>(true).guiText;
        GUIText nuke = Hud<SentMessageNuke>(true).guiText;
        GUIText kills = Hud<SentMessageMon>(true).guiText;
        GUITexture hp = Hud<SentMessageHpbar>().guiTexture;
        GUITexture scoreFrame = Hud<score>().guiTexture;
        GUITexture nukeBar = Hud<SentMessagenukebar1>().guiTexture;
        GUITexture ammo = Hud<SentMessageAmmoDelay>().guiTexture;
        // The screen is set to 1920 by 1280 before the start, so the sizes checked below are the
        // ones expected at that screen.
        Host.SetScreen(1920, 1280);
        PressStart();
        GameController.score = 1234;
        playerCollision.health = 17.5f;
        controlGunBomb.nukeerint = 10;
        // ItemMachine is called so the ammo delay picture is expected to be enabled.
        GameObject.FindWithTag("player").GetComponent<controlGun>().ItemMachine();
        Host.Frame();
        // Two frames pass so the HUD scripts have picked up the values set above.
        Host.Frame();
        Assert.Equal("1234", LevelScene.HudTexts[0].text);
        Assert.Equal("3", bombs.text);
        Assert.Equal("0", nuke.text);
        Assert.Equal(":0/0", kills.text);
        Assert.Equal(91 * 2, hp.pixelInset.width);
        Assert.Equal(new Rect(-100, -50.84f, 372, 98), scoreFrame.pixelInset);
        Assert.True(ammo.enabled);
        Assert.Equal(0, nukeBar.pixelInset.width);
        // timekillcount and a combo of 3 must make the label COMBO: :3 appear on the next frame.
        GameObject.FindWithTag("player").GetComponent<controlGun>().timekillcount();
        controlGun.combo = 3;
        Host.Frame();
        Assert.True(Drawn("COMBO: :3"));
    }

    [Fact]
    public void HudPicturesScaleWithTheScreenAndTheFrameRateShows()
    {
        // Each name is used both as the GameObject's name and as a type looked up in
        // GameController's assembly and added to it. Every name must therefore resolve to a
        // component type there.
        string[] scalers = { "flage", "guard", "home", "hp", "hpbarbg", "nuke", "nukebar", "sclaeammo", "sclaebome", "sclaenuke", "score",
            "amissin", "ammo", "boss", "bosshp", "diamon", "logo", "helperA" };
        GUITexture[] pictures = scalers.Select(name =>
        {
            GameObject go = LevelScene.Make(name);
            GUITexture picture = go.AddComponent<GUITexture>();
            go.AddComponent(typeof(GameController).Assembly.GetType(name));
            return picture;
        }).ToArray();
        GUIText fps = Hud<FPSRate>(true).guiText;
        Host.Run(0.6f);
        Rect[] small = pictures.Select(p => p.pixelInset).ToArray();
        Assert.All(small, r => Assert.True(r.width > 0 && r.height > 0));
        // After 0.6 seconds the frame-rate label must parse, with invariant culture, to 30 within
        // one decimal place.
        Assert.Equal(30, float.Parse(fps.text, System.Globalization.CultureInfo.InvariantCulture), 1);
        // Doubling both screen sides must exactly double every inset, so a rect of (10, 20, 30,
        // 40) would become (20, 40, 60, 80).
        Host.SetScreen(1920, 1280);
        Host.Frame();
        for (int i = 0; i < pictures.Length; i++)
            Assert.True(new Rect(small[i].x * 2, small[i].y * 2, small[i].width * 2, small[i].height * 2) == pictures[i].pixelInset, scalers[i]);
    }

    [Fact]
    public void SceneryScrollsShakesFadesAndRemovesItsEffects()
    {
        GameObject sea = LevelScene.Make("sea");
        sea.AddComponent<Renderer>();
        sea.AddComponent<Wavescroll>();
        GameObject camera = LevelScene.Make("camera", "MainCamera");
        Animation shot = LevelScene.Clips(camera, "shankeCam", "idlecam", "bomcam");
        camera.AddComponent<cam>();
        GameObject smoke = LevelScene.Make("smoke");
        smoke.AddComponent<destroyThisTimed>().destroyTime = 1;
        GameObject glow = LevelScene.Make("glow");
        glow.AddComponent<Renderer>();
        fadeinout fading = glow.AddComponent<fadeinout>();
        fading.targer = glow.renderer;
        GameObject light = LevelScene.Make("light");
        LevelScene.Clips(light, "lightAnim");
        light.AddComponent<lightAnim>().timedd = 0.5f;
        GameObject cloud = LevelScene.Make("cloud", "Untagged", -31.9f, 5, 0);
        cloud.AddComponent<skymoving>();

        Host.Frame();
        // Setting Cam to 1 after the first frame is what later leads to the shake clip.
        cam.Cam = 1;
        Host.Run(1);
        // After one second the sea's texture offset must be 4.9 and the glow's alpha 0.6. The
        // cloud, which started at x = -31.9, must be between 32.5 and 35.
        Assert.Equal(4.9f, sea.renderer.material.GetTextureOffset("_MainTex").x, 2);
        Assert.Equal(0.6f, glow.renderer.material.color.a, 1);
        Assert.Equal("lightAnim", light.animation.playing);
        Assert.InRange(cloud.transform.position.x, 32.5f, 35f);
        // No camera clip plays at one second, but the shake plays by 1.3 seconds. The smoke, with
        // its destroyTime of 1, is gone by then.
        Assert.Null(shot.playing);
        Host.Run(0.3f);
        Assert.Equal("shankeCam", shot.playing);
        Assert.False(smoke);
        Host.Run(1);
        // A second later the camera must be back on idlecam with Cam reset to 0.
        Assert.Equal("idlecam", shot.playing);
        Assert.Equal(0, cam.Cam);
    }
}
