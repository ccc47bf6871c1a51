// The level controller's jobs (L1-L11), through GameController as the wave level joins it.
using StandIn;
using UnityEngine;
using Xunit;

public class LevelFlowTests : SceneTest
{
    [Fact]
    public void TapToStartLetsTheMissionRun()
    {
        LevelScene.Wave();
        Host.Run(0.5f);
        Assert.True(GameController.fading);
        Assert.True(GameController.OpenGUI);
        Assert.DoesNotContain(Host.Controls, c => c.style == "BBfadeOut");

        Assert.True(RunUntil(() => Host.ClickButton("BBfadeOut"), 2));
        Host.Frame();
        Assert.False(GameController.fading);
        Assert.False(GameController.OpenGUI);
        Host.Frame();
        Assert.Equal(6, GameController.styleGameon);
        Assert.Equal(8, GameController.totalEnemies);
        Assert.Contains(Host.Controls, c => c.style == "pause");
    }
}
