// Builds the objects of one wave-mission level as its scene would: the level controller with its
// prefabs, the player with its guns, the camera, the HUD. The art is blank placeholders (textures,
// skins and sounds carry only a name); every rule that runs is the scripts' own.
using System;
using StandIn;
using UnityEngine;

/// <summary>
/// Each helper builds one kind of object with new GameObject and AddComponent, and the larger
/// builders call the smaller ones. Wave makes the controller first, then fills its enemy slots
/// through Enemy, then builds the player and the HUD. Objects meant to be spawned go through
/// Host.Prefab, while the deploy points, player, camera and HUD are made directly. The scripts find
/// one another by tag ("player", "MachineBullet", "enemy1", "beam"), so the tags set here are what
/// ties them together.
/// </summary>
public static class LevelScene
{
    public static GameObject Make(string name, string tag = "Untagged", float x = 0, float y = 0, float z = 0)
    {
        GameObject go = new GameObject(name);
        go.tag = tag;
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    public static GameObject Prefab(string name, string tag = "Untagged") { return Host.Prefab(Make(name, tag)); }

    public static Texture2D Tex(string name) { return new Texture2D(64, 64) { name = name }; }

    public static GUISkin Skin() { return new GUISkin { name = "skin" }; }

    // An effect that removes itself, as the explosion and sound prefabs do.
    public static GameObject Effect(string name)
    {
        GameObject go = Prefab(name);
        go.AddComponent<AudioSource>();
        go.AddComponent<TimeDestroy>().timerNum = 1;
        return go;
    }

    /// <summary>
    /// Each clip is stored under the same name it was made with, so a script's
    /// animation.Play("idle"), as in enemyWhalebigCollision.lookplayer, finds it; every clip gets
    /// the same second argument of 1.
    /// </summary>
    public static Animation Clips(GameObject go, params string[] names)
    {
        Animation animation = go.AddComponent<Animation>();
        foreach (string clip in names) animation.AddClip(new AnimationClip(clip, 1), clip);
        return animation;
    }

    public static Collider Body(GameObject go, bool trigger, float radius = 0.5f)
    {
        Collider c = go.AddComponent<Collider>();
        c.isTrigger = trigger;
        c.radius = radius;
        return c;
    }

    // A GUITexture button; pixelInset in screen pixels from the bottom left.
    public static GUITexture Button(string name, string tag, Rect inset)
    {
        // The object sits at the origin, so the button covers exactly its inset: Rect(800, 40,
        // 120, 120) spans x 800 to 920 and y 40 to 160 from the bottom left.
        GUITexture t = Make(name, tag).AddComponent<GUITexture>();
        t.texture = Tex(name);
        t.pixelInset = inset;
        return t;
    }

    // The tap-to-start fade (fade.cs) that GameController.Awake creates.
    public static GameObject Fade()
    {
        // The fade-out and fade-in prefabs are built first because the fade script is handed
        // references to them: it gets the fade-out's GUITexture but the fade-in's whole object.
        GameObject fadeOut = Prefab("fadeOutTexture");
        fadeOut.AddComponent<GUITexture>();
        fadeOut.AddComponent<fadeDestroy>();
        GameObject fadeIn = Prefab("fadeInTexture");
        fadeIn.AddComponent<GUITexture>();
        fadeIn.AddComponent<fadeinExit>();
        fadeIn.AddComponent<fadeDestroy>();
        GameObject go = Prefab("fade");
        fade f = go.AddComponent<fade>();
        f.fadeOutTexture = fadeOut.guiTexture;
        f.fadeInTexture = fadeIn;
        f.fadback = Effect("fadback");
        f.firesound = Effect("firesound");
        f.guiSkin = Skin();
        f.bgGG = Tex("bgGG");
        return go;
    }

    public static GameObject Enemy(string name, Type collision, float speed, int points, int health)
    {
        GameObject go = Prefab(name, "enemy1");
        // The collision type is filled in by reflection, so it must declare public fields named
        // points, health, explosion, explosionSound and Item (a GameObject array). If one is
        // missing, GetField returns null and SetValue throws.
        MonoBehaviour script = (MonoBehaviour)go.AddComponent(collision);
        collision.GetField("points").SetValue(script, points);
        collision.GetField("health").SetValue(script, health);
        collision.GetField("explosion").SetValue(script, Effect("explosion"));
        collision.GetField("explosionSound").SetValue(script, Effect("explosionSound"));
        // Each enemy kind gets its own three pickup prefabs, in the order coin, hp, star.
        collision.GetField("Item").SetValue(script, new[] { Effect("coin"), Effect("hp"), Effect("star") });
        go.AddComponent<MovingRandom>().machineSpeed = speed;
        Clips(go, "at", "die", "idle");
        Body(go, false);
        return go;
    }

    public static GameController Controller(string styleGame, string numLev, int setNumLv)
    {
        GameObject go = Make("GameController", "end");
        go.SetActiveRecursively(true);
        GameController gc = go.AddComponent<GameController>();
        gc.styleGame = styleGame;
        gc.numLev = numLev;
        gc.setNumLv = setNumLv;
        gc.SpwanDeploy = new Transform[6];
        // Six deploy points in a row at z = -7, with x = -0.8 + 0.32 * i: -0.8, -0.48, -0.16,
        // 0.16, 0.48, 0.8.
        for (int i = 0; i < 6; i++) gc.SpwanDeploy[i] = Make("deploy" + i, "Untagged", -0.8f + 0.32f * (i % 6), 0, -7).transform;
        gc.enemies = new GameObject[21];
        // Of the 21 enemy slots, 13 to 20 get plain scene objects here, 0 to 5 get enemies in
        // Wave, and 6 to 12 stay null.
        for (int i = 13; i <= 20; i++) gc.enemies[i] = Make("scene" + i);
        gc.fade = Fade();
        gc.fadeIn = Effect("fadeIn");
        gc.fadeExit = Effect("fadeExit");
        gc.soundFx = Make("soundFx");
        gc.soundFx.AddComponent<AudioSource>();
        gc.EggBird = Prefab("EggBird");
        gc.EggBird.AddComponent<MovingBird>();
        gc.guiSkin = Skin();
        gc.beam = Prefab("beam", "beam");
        gc.beam.AddComponent<beamMoving>();
        Body(gc.beam, true);
        // Each name must be a public GameController field that can hold a Texture2D, or GetField
        // gives null and SetValue throws; each texture carries its field's name.
        foreach (string t in new[] { "Pause", "bg", "Next", "pase", "PauseM", "MainLevel", "Restart", "Resume", "lose", "Win", "bgWin" })
            typeof(GameController).GetField(t).SetValue(gc, Tex(t));
        return gc;
    }

    public static GameObject Bullet(string name)
    {
        // MachineBullet is the tag enemies count as one point of damage per hit.
        GameObject go = Prefab(name, "MachineBullet");
        bulletMoving b = go.AddComponent<bulletMoving>();
        b.explosion = Effect("hit");
        b.explosionSound = Effect("shot");
        b.explosionSound1 = Effect("hitSound");
        Body(go, true, 0.3f);
        return go;
    }

    // The player tagged "player" with its guns, the bomb launcher, the camera and the "cr" body.
    public static GameObject Player()
    {
        GameObject player = Make("player", "player");
        Transform joint = player.transform;
        // Builds the chain player > Root > gunNor > joint7, with all of them at the origin; joint
        // ends at joint7, which becomes the gun's muzzle target.
        foreach (string part in new[] { "Root", "gunNor", "joint7" })
        {
            GameObject child = Make(part);
            child.transform.parent = joint;
            joint = child.transform;
        }
        Clips(player, "at", "idle");
        Body(player, true);
        playerCollision pc = player.AddComponent<playerCollision>();
        pc.explosion = Effect("playerExplosion");
        // One effect prefab serves both sound fields, and one serves all three fields on the next
        // line.
        pc.explosionSound = pc.damageSound = Effect("playerSound");
        pc.ItemHp = pc.posion = pc.guard = Effect("playerFx");
        controlGun gun = player.AddComponent<controlGun>();
        gun.mm = Effect("muzzle");
        gun.mmTraget = joint;
        gun.machie = Bullet("bullet0");
        gun.machie1 = Bullet("bullet1");
        gun.machie2 = Bullet("bullet2");
        gun.joyButton = Button("fireButton", "Untagged", new Rect(800, 40, 120, 120));
        playerMoveing move = player.AddComponent<playerMoveing>();
        move.Lside = -1;
        move.Rside = 0.9f;
        move.Shark = move.wornnig = move.stun = Effect("warning");

        // The bomb launcher is a separate object with its own button, not a child of the player.
        controlGunLeft bomb = Make("bombLauncher", "bomeshoot").AddComponent<controlGunLeft>();
        bomb.joyButton = Button("bombButton", "Untagged", new Rect(40, 40, 120, 120));
        bomb.gunBomb = Effect("bombShell");
        bomb.mm = Effect("bombMuzzle");
        bomb.ammoBombFreq = 1;

        GameObject camera = Make("camera", "MainCamera", 0, 2, 3);
        camera.AddComponent<Camera>();
        camera.AddComponent<cam>();
        Clips(camera, "shankeCam", "idlecam", "bomcam");
        Make("playerBody", "cr").AddComponent<Renderer>();
        return player;
    }

    public static GUIText[] Hud()
    {
        GameObject score = Make("score"), wave = Make("wave");
        score.AddComponent<GUIText>();
        score.AddComponent<SentMessageScore>();
        // AddComponent returns the GUITexture, whose gameObject is hpbar, so the message script
        // lands on that same object.
        Make("hpbar").AddComponent<GUITexture>().gameObject.AddComponent<SentMessageHpbar>();
        wave.AddComponent<GUIText>();
        wave.AddComponent<SentMessagenumWave>();
        return new[] { score.guiText, wave.guiText };
    }

    public static GUIText[] HudTexts;

    // The whole wave level: controller, six enemy kinds, player and HUD.
    public static GameController Wave()
    {
        // The controller comes first because the enemy lines below write into the enemies array it
        // creates.
        GameController gc = Controller("WaveMission", "Level1-1", 1);
        // After the script type come speed, points and health; for example, enemyE moves at 1, is
        // worth 50 points and has 8 health.
        gc.enemies[0] = Enemy("enemyA", typeof(enemy1Collision), 1.2f, 10, 3);
        gc.enemies[1] = Enemy("enemyB", typeof(enemy1Collision), 1.4f, 20, 3);
        gc.enemies[2] = Enemy("enemyC", typeof(enemy1Collision1), 1.4f, 20, 4);
        gc.enemies[3] = Enemy("enemyD", typeof(enemy1Collision2), 1.4f, 30, 4);
        gc.enemies[4] = Enemy("enemyE", typeof(enemy1Collision), 1, 50, 8);
        gc.enemies[5] = Enemy("enemyF", typeof(enemy1Collision), 1.6f, 30, 2);
        // The returned player is not kept here; scripts reach it by its "player" tag.
        Player();
        HudTexts = Hud();
        return gc;
    }
}
