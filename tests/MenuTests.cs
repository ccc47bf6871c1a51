// The screens' jobs (M1-M9): each script built as its scene builds it, drawn, clicked or touched.
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    /// <summary>
    /// Names the new object after the script type, adds the script and returns what Populate.Fill
    /// returns for it. No frame runs here, so callers run Host.Frame before they look for drawn
    /// controls.
    /// </summary>
    static T Screen<T>() where T : Component
    {
        return Populate.Fill(LevelScene.Make(typeof(T).Name).AddComponent<T>());
    }

    /// <summary>
    /// TouchOn aims at the centre of this inset, so a Rect(10, 10, 100, 100) picture is touched at
    /// (60, 60).
    /// </summary>
    static GUITexture Picture(Rect inset)
    {
        GUITexture picture = LevelScene.Make("picture").AddComponent<GUITexture>();
        picture.pixelInset = inset;
        return picture;
    }

    // Clicks a control of the last frame, runs the frame that takes the click and one that
    // draws the screen again.
    static void Press(string control)
    {
        // The control name is the assertion message, so a failed press names the control that the
        // last frame did not draw.
        Assert.True(Host.ClickButton(control), control);
        Host.Frame();
        Host.Frame();
    }

    static void TouchOn(GUITexture picture)
    {
        // The Began touch lasts exactly one frame. Clearing the touches afterwards keeps the next
        // frame from seeing the same touch again.
        Host.SetTouches(Host.Touch(picture.pixelInset.center.x, picture.pixelInset.center.y, TouchPhase.Began));
        Host.Frame();
        Host.SetTouches();
    }

    // A fresh start of the screen's scene: the scene that pressing the control asks for.
    static string SceneFrom<T>(string control) where T : Component
    {
        // Reset comes first so that a scene asked for by earlier steps does not carry over. The
        // first frame draws the screen so that Press can find the control.
        Host.Reset();
        Screen<T>();
        Host.Frame();
        Press(control);
        return Host.SceneAsked;
    }

    /// <summary>
    /// Matches a control of the last frame by its style, text or image, whichever the screen used.
    /// List.Find gives null when nothing matches, and the tests rely on that to check that a
    /// control is gone.
    /// </summary>
    static GUIControl Control(string name) { return Host.Controls.Find(c => c.style == name || c.text == name || c.image == name); }

    [Fact]
    public void BootCountsItsFramesThenLoadsTheTitle()
    {
        // With timenext 3, two frames ask for no scene and the third asks for the title, so the
        // script counts one step per frame up to timenext.
        Screen<startlogo>().timenext = 3;
        GUITexture picture = LevelScene.Make("logo").AddComponent<GUITexture>();
        picture.gameObject.AddComponent<logo>();
        Host.SetScreen(1920, 1280);
        Host.Frame();
        Host.Frame();
        Assert.Null(Host.SceneAsked);
        // The logo inset follows the screen size set before the first frame: the full 1920 width
        // and a height of 840 out of 1280.
        Assert.Equal(new Rect(0, 0, 1920, 840), picture.pixelInset);
        Host.Frame();
        Assert.Equal("title", Host.SceneAsked);
    }

    [Fact]
    public void PlayGoesToTheTutorialOnlyUntilItWasSeen()
    {
        // controlGUINew is static, so it is zeroed before the title screen is built to make the
        // tutorial count as unseen.
        MenuGUI.controlGUINew = 0;
        Screen<MenuGUI>();
        Host.Frame();
        Press("playgame");
        Assert.Equal("helper", Host.SceneAsked);

        // Host.Reset starts a new scene, but saved prefs stay, and the third part of this test
        // relies on that.
        Host.Reset();
        GameObject tutorial = LevelScene.Make("tutorial");
        Populate.Fill(tutorial.AddComponent<helpernext>());
        Host.Frame();
        Press("nexth");
        Assert.Equal("helper2", Host.SceneAsked);
        Assert.Equal(1, PlayerPrefs.GetInt("controlGUINew"));

        Host.Reset();
        // The static is zeroed again, so the jump to mainlevel has to come from the controlGUINew
        // pref that the tutorial's nexth button saved, not from the static.
        MenuGUI.controlGUINew = 0;
        Screen<MenuGUI>();
        Host.Frame();
        Press("playgame");
        Assert.Equal("mainlevel", Host.SceneAsked);
    }

    [Fact]
    public void TitleMenuButtonsSoundQualityAndReset()
    {
        MenuGUI menu = Screen<MenuGUI>();
        GameObject lamp = LevelScene.Make("lamp");
        lamp.AddComponent<Light>();
        GameObject sparks = LevelScene.Make("sparks");
        sparks.AddComponent<ParticleEmitter>();
        Host.Frame();
        // The first three presses each check one effect: the opened URL, then a listener volume of
        // 0 after speker and 1 after spekeroff.
        Press("facebookz");
        Assert.Equal("http://www.facebook.com/ExampleGamePage", Host.UrlOpened);
        Press("speker");
        Assert.Equal(0, AudioListener.volume);
        Press("spekeroff");
        Assert.Equal(1, AudioListener.volume);

        // The quality panel is placed from the screen size, so the size is set and a frame is
        // drawn before upgrade opens it. At 1920 by 1280 the LOW GRAPHIC control sits at (916,
        // 540) and is 512 by 256.
        Host.SetScreen(1920, 1280);
        Host.Frame();
        Press("upgrade");
        Assert.Equal(new Rect(916, 540, 512, 256), Control("LOW GRAPHIC").rect);
        Press("low");
        Assert.Equal(0, QualitySettings.GetQualityLevel());
        // low and lowpa are added only after quality level 0 was chosen, and on their first frame
        // they switch off the light and the emitter.
        lamp.AddComponent<low>();
        sparks.AddComponent<lowpa>();
        Host.Frame();
        Assert.False(lamp.light.enabled);
        Assert.False(sparks.particleEmitter.enabled);
        Press("hi");
        Assert.Equal(1, QualitySettings.GetQualityLevel());
        Press("OK");
        Assert.Null(Control("LOW GRAPHIC"));

        // The saved money gives Reset something to wipe. No must close the confirm step so that no
        // Yes control is drawn. Only Yes deletes the key and asks the host to quit.
        PlayerPrefs.SetInt("save1money", 5);
        Press("Reset");
        Press("No");
        Assert.Null(Control("Yes"));
        Press("Reset");
        Press("Yes");
        Assert.False(PlayerPrefs.HasKey("save1money"));
        Assert.True(Host.QuitAsked);
        Press("i");
        Assert.Equal("credits", Host.SceneAsked);
    }

    [Fact]
    public void TutorialScreensLoadTheirPages()
    {
        // help reacts to touches on its test picture, which the test supplies after Populate.Fill.
        help page = Screen<help>();
        page.test = Picture(new Rect(100, 100, 200, 200));
        GUITexture scaled = LevelScene.Make("page").AddComponent<GUITexture>();
        scaled.gameObject.AddComponent<helperA>();
        // At 480 by 320 the helperA page is stretched over the whole screen.
        Host.SetScreen(480, 320);
        Host.Frame();
        Assert.Equal(new Rect(0, 0, 480, 320), scaled.pixelInset);
        TouchOn(page.test);
        Assert.Equal("help", Host.SceneAsked);
        Assert.Equal("helper", SceneFrom<helper>("helper"));
    }

    [Fact]
    public void WorldMapOpensItsMapsAsTheyAreUnlocked()
    {
        // With no prefs saved, only the first map icon is enabled, and pressing the disabled
        // second icon asks for no scene.
        Screen<Level1>();
        Host.Frame();
        Assert.True(Control("GUIicon1").enabled);
        Assert.False(Control("GUIicon2").enabled || Control("GUIicon3").enabled || Control("GUIicon4").enabled);
        Press("GUIicon2");
        Assert.Null(Host.SceneAsked);
        // M2Enabled is set before the fresh start that SceneFrom makes. The saved flag survives
        // the reset, so the second icon then loads Mapblack.
        PlayerPrefsX.SetBool("M2Enabled", true);
        Assert.Equal("Mapblack", SceneFrom<Level1>("GUIicon2"));
        Assert.Equal("Mapforest", SceneFrom<Level1>("GUIicon1"));
    }

    [Fact]
    public void LevelPickersGreyOutLockedLevelsAndLoadTheirScenes()
    {
        // Only level7Enabled is set, so icon 7 is enabled and icon 8 is not; each icon reads its
        // own flag. The first icon asks for levelBoss3.
        PlayerPrefsX.SetBool("level7Enabled", true);
        SubLevel1 first = Screen<SubLevel1>();
        Host.Frame();
        Assert.True(Control("GUIicon7").enabled);
        Assert.False(Control("GUIicon8").enabled);
        Press("GUIicon1");
        Assert.Equal("levelBoss3", Host.SceneAsked);
        // Icons 11 and 12 need their own flags saved before each fresh start.
        PlayerPrefsX.SetBool("level11Enabled", true);
        PlayerPrefsX.SetBool("level12Enabled", true);
        Assert.Equal("Level1-11", SceneFrom<SubLevel1>("GUIicon11"));
        Assert.Equal("Level1-12", SceneFrom<SubLevel1>("GUIicon12"));

        Host.Reset();
        // SubLevel2 reads flags of the form level2_NEnabled. With only level2_2 set, icon 3 stays
        // disabled.
        PlayerPrefsX.SetBool("level2_2Enabled", true);
        Screen<SubLevel2>();
        Host.Frame();
        Assert.False(Control("GUIicon3").enabled);
        Press("GUIicon2");
        Assert.Equal("Level2-2", Host.SceneAsked);
        Assert.Equal("Level2-1", SceneFrom<SubLevel2>("GUIicon1"));

        Host.Reset();
        // SubLevel3 draws buttons only up to the SavedLevel value. With 3 saved, Level1-3 is drawn
        // and Level1-4 is not, and each button's text is the scene it loads.
        PlayerPrefs.SetInt("SavedLevel", 3);
        Screen<SubLevel3>();
        Host.Frame();
        Assert.NotNull(Control("Level1-3"));
        Assert.Null(Control("Level1-4"));
        Press("Level1-3");
        Assert.Equal("Level1-3", Host.SceneAsked);
    }

    [Fact]
    public void SmallScreensReactToTouchesAndClicks()
    {
        (System.Type script, string scene)[] touched = { (typeof(Level2), "level2"), (typeof(Option), "option"), (typeof(playgame), "level"), (typeof(back), "menu") };
        // Each touched screen gets its picture through reflection on a public field named test. A
        // touch on that picture must ask for the paired scene, and the script name is the failure
        // message inside the loop.
        foreach (var (script, scene) in touched)
        {
            Host.Reset();
            Component c = LevelScene.Make(script.Name).AddComponent(script);
            Populate.Fill(c);
            GUITexture picture = Picture(new Rect(10, 10, 100, 100));
            script.GetField("test").SetValue(c, picture);
            Host.Frame();
            TouchOn(picture);
            Assert.True(scene == Host.SceneAsked, script.Name);
        }

        (System.Type script, string button, string scene)[] clicked = { (typeof(Map), "icon", "gameplay"), (typeof(menu), "icon", "level"),
            (typeof(backtitle), "back", "title"), (typeof(backMainmain), "backz", "mainlevel") };
        // Each clicked screen draws the button named in the table, and pressing it must ask for
        // the paired scene.
        foreach (var (script, button, scene) in clicked)
        {
            Host.Reset();
            Populate.Fill(LevelScene.Make(script.Name).AddComponent(script));
            Host.Frame();
            Press(button);
            Assert.True(scene == Host.SceneAsked, script.Name);
        }

        Host.Reset();
        // The static shop.myMoneytatol is 7 here. After ww is pressed, the save1money pref holds
        // that same 7.
        shop.myMoneytatol = 7;
        Screen<Level3>();
        Host.Frame();
        Host.Frame();
        Press("ww");
        Assert.Equal("Map2", Host.SceneAsked);
        Assert.Equal(7, PlayerPrefs.GetInt("save1money"));

        Host.Reset();
        // A single touch on the Reset screen's picture deletes save1money.
        PlayerPrefs.SetInt("save1money", 3);
        Reset wipe = Screen<Reset>();
        wipe.test = Picture(new Rect(10, 10, 100, 100));
        Host.Frame();
        TouchOn(wipe.test);
        Assert.False(PlayerPrefs.HasKey("save1money"));

        Host.Reset();
        // The facebook screen needs a GUITexture on its own object and a touchFB picture. A touch
        // that begins at (60, 60), the picture centre, and is then held Stationary for half a
        // second plays the sound once and opens the page.
        facebook page = Screen<facebook>();
        page.gameObject.AddComponent<GUITexture>();
        page.touchFB = Picture(new Rect(10, 10, 100, 100));
        Host.Frame();
        Host.SetTouches(Host.Touch(60, 60, TouchPhase.Began));
        Host.Frame();
        Host.SetTouches(Host.Touch(60, 60, TouchPhase.Stationary));
        Host.Run(0.5f);
        Assert.Equal(1, page.soundFx.audio.timesPlayed);
        Assert.Equal("http://facebook.com/sample.studio", Host.UrlOpened);
    }

    // A mouse drag of one picture width (64) to the left across the middle of the screen.
    static void SwipeOnePictureLeft()
    {
        // Releasing the button and running one second lets the picker settle. The test reads that
        // as smoothValue 1 after one swipe.
        Host.SetMouse(500, 320, true);
        Host.Frame();
        Host.SetMouse(436, 320, true);
        Host.Frame();
        Host.SetMouse(436, 320, false);
        Host.Run(1);
    }

    [Fact]
    public void SwipePickerPagesThroughTheLevelsAndStartsTheOneInView()
    {
        GameObject picker = LevelScene.Make("picker");
        picker.AddComponent<SwipeControl>();
        ImageDisplay3 display = picker.AddComponent<ImageDisplay3>();
        // Ten pages give SwipeControl a maxValue of 9, one less than the page count. The first
        // drawn texture is page1.
        display.img = Enumerable.Range(1, 10).Select(n => LevelScene.Tex("page" + n)).ToArray();
        display.dot = new[] { LevelScene.Tex("dot"), LevelScene.Tex("dotOn") };
        display.debug = false;
        Populate.Fill(display);
        // fade is the loader prefab that a level button hands off to. The static fields of its
        // fadelv11 record the load request.
        display.fade = LevelScene.Prefab("loader");
        display.fade.AddComponent<fadelv11>().fadeOutTexture = new Texture[10];
        // Only level4_2Enabled is saved, so icon 2 is enabled after one swipe and icon 3 is
        // disabled after the second.
        PlayerPrefsX.SetBool("level4_2Enabled", true);
        Host.Frame();
        SwipeControl swipe = picker.GetComponent<SwipeControl>();
        Assert.Equal(9, swipe.maxValue);
        Assert.Equal("page1", Host.Controls.First(c => c.kind == "DrawTexture").image);

        SwipeOnePictureLeft();
        Assert.Equal(1, swipe.smoothValue, 2);
        Assert.True(Control("GUIicon2").enabled);
        Press("GUIicon2");
        // Pressing icon 2 with the second page in view sets loadStarted 1, levmap level4-2 and
        // textureIndex 4. These are the same values the loading screen test sets by hand.
        Assert.Equal(1, fadelv11.loadStarted);
        Assert.Equal("level4-2", fadelv11.levmap);
        Assert.Equal(4, fadelv11.textureIndex);

        SwipeOnePictureLeft();
        Assert.False(Control("GUIicon3").enabled);
    }

    [Fact]
    public void LoadingScreensShowTheirPictureAndLoadTheLevel()
    {
        // fadelv11 acts on its static request fields. Setting them after the first frame starts
        // the load, which draws loading4 for textureIndex 4 and asks for the scene only after 1.5
        // seconds but by 1.8.
        fadelv11 loader = Populate.Fill(LevelScene.Make("loader").AddComponent<fadelv11>());
        loader.fadeOutTexture = Enumerable.Range(0, 10).Select(n => (Texture)LevelScene.Tex("loading" + n)).ToArray();
        Host.Frame();
        fadelv11.loadStarted = 1;
        fadelv11.textureIndex = 4;
        fadelv11.levmap = "level4-2";
        Host.Run(1.5f);
        Assert.Null(Host.SceneAsked);
        Assert.Equal("loading4", Host.Controls.Last().image);
        Host.Run(0.3f);
        Assert.Equal("level4-2", Host.SceneAsked);

        Host.Reset();
        // fadelv12 takes textureIndex from Application.loadedLevel, so with level 5 loaded it
        // draws loading5.
        Application.loadedLevel = 5;
        fadelv12 picture = LevelScene.Make("picture").AddComponent<fadelv12>();
        picture.fadeOutTexture = Enumerable.Range(0, 10).Select(n => (Texture)LevelScene.Tex("loading" + n)).ToArray();
        Host.Frame();
        Assert.Equal(5, fadelv12.textureIndex);
        Assert.Equal("loading5", Host.Controls.Last().image);

        Host.Reset();
        fadein overlay = Screen<fadein>();
        Host.Run(2);
        // alpha is private, so it is read through reflection. After two seconds it must lie
        // between 0.3 and 0.5.
        Assert.InRange((float)typeof(fadein).GetField("alpha", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(overlay), 0.3f, 0.5f);
    }

    [Fact]
    public void ShopShowsTheTotalsAndProfileSavesNameAndCharacter()
    {
        // The shop label is the saved save1score after TatolScore and two spaces, and the test
        // finds it by that exact text.
        PlayerPrefs.SetInt("save1score", 4200);
        Screen<shop>();
        Host.Frame();
        Assert.NotNull(Control("TatolScore :  4200"));

        Host.Reset();
        Screen<ChoosePP>();
        Host.Frame();
        // Typing a name and running one second leaves exactly one Untagged object with that name.
        // Pressing create2 and then Next saves the name and character 1 and asks for mainlevel.
        Host.Type("Nok");
        Host.Run(1);
        Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), go => go.name == "Nok");
        Press("create2");
        Press("Next");
        Assert.Equal("Nok", PlayerPrefs.GetString("playername"));
        Assert.Equal(1, PlayerPrefs.GetInt("characterChoose"));
        Assert.Equal("mainlevel", Host.SceneAsked);
    }

    [Fact]
    public void OtherScreensPauseResumeLeaveAndShowResults()
    {
        pause stopper = Screen<pause>();
        Host.Frame();
        // Time.timeScale is 1 before the press, and pressing Paused sets it to 0.
        Assert.Equal(1, Time.timeScale);
        Press("Paused");
        Assert.Equal(0, Time.timeScale);

        Host.Reset();
        Screen<paused>();
        Host.Frame();
        Press("Pause");
        Assert.True(AudioListener.pause);
        Press("Resume");
        Assert.False(AudioListener.pause);
        Press("Restart");
        Assert.True(Host.QuitAsked);
        Press("MainLevel");
        Assert.Equal("mainlevel", Host.SceneAsked);

        Host.Reset();
        // end, pasurr and end1 share one scene. end's target comes from the level prefab, and its
        // numLev names the scene that Next loads.
        end result = Screen<end>();
        Screen<pasurr>();
        Screen<end1>();
        result.target = LevelScene.Prefab("level").AddComponent<GameController>();
        result.target.numLev = "Level1-7";
        Host.Frame();
        // All three result controls must be drawn in the same frame.
        Assert.True(Control("resmue") != null && Control("restart") != null && Control("exit") != null);
        Press("Next");
        Assert.Equal("Level1-7", Host.SceneAsked);
        Assert.Equal("MainLevel", SceneFrom<end>("MainLevel"));
    }

    [Fact]
    public void OlderLevelControllerCountsPlayAndWinsOrLosesWithIt()
    {
        LevelScene.Player();
        nextLevel level = Screen<nextLevel>();
        level.itemMission = 1;
        level.killenemy = 2;
        level.numLev = "Level1-1";
        level.enemies = Enumerable.Range(0, 7).Select(n => LevelScene.Enemy("enemy" + n, typeof(enemy1Collision), 0, 10, 0)).ToArray();
        Host.Frame();
        // After the first frame, totalEnemies is 8 with seven enemy prefabs given, and the kill
        // label starts at 0 of the killenemy target 2.
        Assert.NotNull(Control("KILL :  0/2"));
        Assert.Equal(8, nextLevel.totalEnemies);
        Host.Run(1.2f);
        Assert.Single(GameObject.FindGameObjectsWithTag("enemy1"));
        // One enemy1 appears within 1.2 seconds and a second one within four more. RunUntil must
        // succeed before its time limit for the assertion to pass.
        Assert.True(RunUntil(() => GameObject.FindGameObjectsWithTag("enemy1").Length == 2, 4));
        foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("enemy1"))
        {
            // Each enemy is hit by a MachineBullet trigger placed at its x. The two kills fill the
            // label to 2/2 and lower totalEnemies from 8 to 6.
            Trigger("shot", "MachineBullet", enemy.transform.position.x, 0, -10, 0.1f);
            Host.Frame();
        }
        Host.Frame();
        Assert.NotNull(Control("KILL :  2/2"));
        Assert.Equal(6, nextLevel.totalEnemies);
        // Zeroing totalEnemies lets each spawn be read on its own: 6 after the next tenth of a
        // second and 12 after the one after. The same 6 then 12 come again after a 1.5 second gap.
        foreach (int wave in new[] { 6, 12 })
        {
            nextLevel.totalEnemies = 0;
            Host.Run(0.1f);
            Assert.Equal(wave, nextLevel.totalEnemies);
        }
        nextLevel.totalEnemies = 0;
        Host.Run(1.5f);
        Assert.Equal(6, nextLevel.totalEnemies);
        nextLevel.totalEnemies = 0;
        Host.Run(0.1f);
        Assert.Equal(12, nextLevel.totalEnemies);
        // The first star only raises levelInMission to 1, and the kill label starts again at 0/2
        // without a win. The win needs deadEnemy 2 and another star, and then both isWin and
        // gameOver are set.
        playerCollision.star = 1;
        Host.Frame();
        Assert.Equal(1, nextLevel.levelInMission);
        Host.Frame();
        Assert.False(nextLevel.isWin);
        Assert.NotNull(Control("KILL :  0/2"));
        nextLevel.deadEnemy = 2;
        playerCollision.star = 1;
        Host.Frame();
        Assert.True(nextLevel.isWin && nextLevel.gameOver);
        Host.Frame();
        // Next saves SavedLevel as 1 and asks for MainLevel.
        Press("Next");
        Assert.Equal(1, PlayerPrefs.GetInt("SavedLevel"));
        Assert.Equal("MainLevel", Host.SceneAsked);

        // In a second level, one enemy bullet at health 1 kills the player, and two frames later a
        // control whose text starts with Fail is drawn.
        Host.Reset();
        LevelScene.Player();
        level = Screen<nextLevel>();
        level.itemMission = 1;
        level.killenemy = 2;
        Host.Frame();
        playerCollision.health = 1;
        Trigger("shot", "EnemyMachineBullet");
        Host.Frame();
        Host.Frame();
        Assert.Contains(Host.Controls, c => c.text.StartsWith("Fail"));
    }
}
