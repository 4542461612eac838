/*
 * Checks scoring through the game scene. The jeep meeting traffic raises
 * CollisionRules.CountScore, while other colliders don't. Completing the level (the jeep at z
 * 8000) saves the score under Hscore only when it beats the stored one.
 */
using UnityEngine;
using Xunit;

public class ScoreTests : SceneTests
{
    [Fact]
    public void OnlyTheJeepEnteringATrafficCarScores()
    {
        var game = OpenGame(0);
        PlaceJeep(game, 299.5f);
        game.Step();
        Assert.Equal(1, CollisionRules.CountScore);

        // A collider that isn't the jeep, sent to Stockcar's trigger, must leave the count at 1.
        var other = new GameObject("Traffic2").AddComponent<Collider>();
        game["Stockcar"].SendMessage("OnTriggerEnter", other);
        Assert.Equal(1, CollisionRules.CountScore);
    }

    [Fact]
    public void AHigherScoreAtCompletionIsSavedAndSurvivesTheNextStart()
    {
        PlayerPrefs.SetInt("Hscore", 150);
        CollisionRules.CountScore = 5;
        var game = OpenGame(1);
        Assert.Equal(150, PlayerPrefs.GetInt("Hscore"));
        Assert.Equal(0, CollisionRules.CountScore);

        // An equal score writes nothing.
        PlayerPrefs.DeleteAll();
        CollisionRules.CountScore = 150;
        PlaceJeep(game, 8000f);
        game.Step();
        Assert.Equal(-1, PlayerPrefs.GetInt("Hscore", -1));

        Time.timeScale = 1f;
        game = OpenGame(1);
        CollisionRules.CountScore = 151;
        PlaceJeep(game, 8000f);
        game.Step();
        Assert.Equal(151, PlayerPrefs.GetInt("Hscore"));

        // Restores the constructor's value, so the 151 read after reopening can only come from
        // PlayerPrefs.
        CarController2.HighScore = 100;
        OpenGame(1);
        Assert.Equal(151, PlayerPrefs.GetInt("Hscore"));
    }
}
