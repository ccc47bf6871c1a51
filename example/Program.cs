// The program's start: does the host's part for one wave level through the stand-in engine. It
// builds the level's objects, clicks the start button that fade draws, holds a touch on the fire
// button and prints, once a game second, what the scripts computed.
using System;
using StandIn;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        int seconds = args.Length > 0 ? int.Parse(args[0]) : 60;
        Host.Reset();
        Host.Seed(1);
        LevelScene.Wave();
        GUITexture fire = GameObject.FindWithTag("player").GetComponent<controlGun>().joyButton;
        for (int frame = 1; frame <= seconds * 30; frame++)
        {
            if (GameController.fading) Host.ClickButton("BBfadeOut");
            else Host.SetTouches(Host.Touch(fire.pixelInset.center.x, fire.pixelInset.center.y, TouchPhase.Stationary));
            Host.Frame();
            if (frame % 30 == 0)
                Console.WriteLine("t={0,3}s wave {1} alive {2} kills {3} score {4} combo {5} health {6:F1}",
                    frame / 30, SentMessagenumWave.NumWave, GameController.totalEnemies, GameController.deadEnemy,
                    GameController.score, controlGun.combo, playerCollision.health);
        }
        Console.WriteLine("Last screen:");
        foreach (GUIControl c in Host.Controls) Console.WriteLine("  " + c);
        foreach (GUIText t in LevelScene.HudTexts) Console.WriteLine("  HUD " + t.name + ": " + t.text);
        Console.WriteLine("Scene asked for: " + (Host.SceneAsked ?? "none"));
    }
}
