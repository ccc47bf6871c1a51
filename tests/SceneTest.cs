// Every test starts from an empty stand-in scene and its own saved-progress file; the engine is
// one static world, so the tests run one at a time.
using System;
using System.IO;
using StandIn;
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
