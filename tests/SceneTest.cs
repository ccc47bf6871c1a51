// Every test starts from an empty stand-in scene and its own saved-progress file; the engine is
// one static world, so the tests run one at a time.
using System;
using System.IO;
using StandIn;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
    protected static readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "standin-tests-" + Environment.ProcessId + ".prefs");

    protected SceneTest()
    {
        Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", PrefsFile);
        File.Delete(PrefsFile);
        Host.Reset();
        Host.Seed(7);
    }

    // Clicks the start button that fade draws, then runs the frame that takes the click and the
    // first frame of the mission.
    protected static void PressStart()
    {
        Assert.True(RunUntil(() => Host.ClickButton("BBfadeOut"), 3));
        Host.Frame();
        Host.Frame();
    }

    // A HUD object: its GUIText or GUITexture and the script that fills it.
    protected static T Hud<T>(bool text = false) where T : Component
    {
        GameObject go = LevelScene.Make(typeof(T).Name);
        if (text) go.AddComponent<GUIText>(); else go.AddComponent<GUITexture>();
        return go.AddComponent<T>();
    }

    protected static GameObject Trigger(string name, string tag, float x = 0, float y = 0, float z = 0, float radius = 0.5f)
    {
        GameObject go = LevelScene.Make(name, tag, x, y, z);
        LevelScene.Body(go, true, radius);
        return go;
    }

    // Runs frames until the condition holds, at most the given game seconds; true when it held.
    protected static bool RunUntil(Func<bool> condition, float seconds)
    {
        for (int i = 0; i < seconds * 30; i++)
        {
            if (condition()) return true;
            Host.Frame();
        }
        return condition();
    }
}
