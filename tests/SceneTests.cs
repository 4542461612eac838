using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts share static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Resets what the scripts share before each test, as a new start of the app would.
/// </summary>
public abstract class SceneTests
{
    protected SceneTests()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1f;
        Time.time = 0f;
        Input.acceleration = Vector3.zero;
        Input.keyDown = KeyCode.None;
        Application.loadedLevel = 0;
        StageLevels.count = 0;
        CarController2.HighScore = 100;
        CollisionRules.CountScore = 0;
    }

    // The game scene opened at a level, as the loading screen leaves it.
    protected static Scene OpenGame(int level)
    {
        StageLevels.count = level;
        var game = Scene.Game();
        game.Open();
        return game;
    }

    // Puts the jeep on its lane at z, as if it had driven there.
    protected static void PlaceJeep(Scene game, float z) => game["jeep"].transform.position = new Vector3(-358f, 4.39f, z);

    protected static void Steps(Scene scene, int count)
    {
        for (int step = 0; step < count; step++)
            scene.Step();
    }

    // What the stand-ins print (ads, sounds, links) while the action runs.
    protected static string Output(Action action)
    {
        var before = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { action(); }
        finally { Console.SetOut(before); }
        return output.ToString();
    }
}
