/*
 * Opens the game scene and checks CarController2's driving of the jeep: distance per Step, engine
 * pitch, gear clicks, tilt steering, the speedometer and level completion. NextStep measures the z
 * gained in one Step, which the tests treat as the jeep's speed; CountText shows the same speed as
 * text. The sound and ad checks count lines in the captured console output that the stub's
 * AudioSource and AdsManager print.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CarTests : SceneTests
{
    static float Z(Scene game) => game["jeep"].transform.position.z;

    // How far the jeep goes in one more step.
    static float NextStep(Scene game)
    {
        float before = Z(game);
        game.Step();
        return Z(game) - before;
    }

    [Fact]
    public void EachStepMovesOneForwardWithTheRaceSoundPlaying()
    {
        var game = OpenGame(0);
        float gain = 0f;
        // Two Steps run inside Output: the first is measured, and both together show the race
        // sound is started once, not on every Step.
        var output = Output(() => { gain = NextStep(game); game.Step(); });
        // With no button pressed, a Step still moves the jeep 1 forward.
        Assert.Equal(1f, gain, 3);
        // Split gives one more piece than there are matches, hence the minus one.
        Assert.Equal(1, output.Split("jeep plays race").Length - 1);
    }

    [Fact]
    public void RaceAcceleratesToTheTopSpeedWithTheEnginePitchRising()
    {
        var game = OpenGame(0);
        var source = game.Get<AudioSource>("jeep");
        game["jeep"].SendMessage("OnButtonPress");
        Steps(game, 100);
        Assert.Equal(0.9f, source.pitch, 2);
        Steps(game, 350);
        // By 450 Steps of race the speed has reached 5, and 200 more leave it at 5.
        Assert.Equal("5", game.Get<Text>("CountText").text);
        Assert.Equal(5f, NextStep(game), 2);
        Steps(game, 200);
        Assert.Equal("5", game.Get<Text>("CountText").text);
        Assert.Equal(5f, NextStep(game), 2);
    }

    [Fact]
    public void ReleaseCoastsDownAndStopsSlowingAt12()
    {
        var game = OpenGame(0);
        var jeep = game["jeep"];
        var source = game.Get<AudioSource>("jeep");
        jeep.SendMessage("OnButtonPress");
        Steps(game, 100);
        jeep.SendMessage("OnButtonRelease");
        // The first Step after release covers 2.055, and the pitch drops below the 0.9 it had
        // while racing.
        Assert.Equal(2.055f, NextStep(game), 3);
        Assert.True(source.pitch < 0.9f);
        Steps(game, 300);
        // 300 Steps later the jeep is back to 1 per Step, as with no button pressed.
        Assert.Equal(1f, NextStep(game), 2);

        // Racing again starts from 12: 0.13 on the press, then 1 + 0.14 in the step.
        float before = Z(game);
        jeep.SendMessage("OnButtonPress");
        game.Step();
        Assert.Equal(1.27f, Z(game) - before, 2);
    }

    [Fact]
    public void BrakeSlowsByFourEachStep()
    {
        var game = OpenGame(0);
        var jeep = game["jeep"];
        jeep.SendMessage("OnButtonPress");
        Steps(game, 100);
        jeep.SendMessage("OnButtonRelease");
        jeep.SendMessage("OnBrakePress");
        // Release and brake together: the first Step covers 1.98 and the next 1.94, 0.04 less per
        // Step.
        Assert.Equal(1.98f, NextStep(game), 3);
        Assert.Equal(1.94f, NextStep(game), 3);
        Steps(game, 50);
        // After 50 more Steps the braking has come down to 1 per Step and goes no lower.
        Assert.Equal(1f, NextStep(game), 2);
    }

    [Fact]
    public void GearClicksOnceAtSpeed3AndOnceAt5()
    {
        var game = OpenGame(0);
        game["jeep"].SendMessage("OnButtonPress");
        var output = Output(() => Steps(game, 150));
        Assert.Equal(1, output.Split("plays gear").Length - 1);
        // The second capture is appended, so the count of 2 covers both windows: one click in the
        // first 150 Steps and one in the next 400.
        output += Output(() => Steps(game, 400));
        Assert.Equal(2, output.Split("plays gear").Length - 1);
    }

    [Fact]
    public void TiltSteersWithinTheRoad()
    {
        var game = OpenGame(0);
        var jeep = game["jeep"];
        Input.acceleration = new Vector3(0.5f, 0f, 0f);
        game.Step();
        // The jeep starts at x -358, so tilt 0.5 moves it 2 in one Step.
        Assert.Equal(-356f, jeep.transform.position.x, 3);

        Input.acceleration = new Vector3(1f, 0f, 0f);
        Steps(game, 50);
        Input.acceleration = Vector3.zero;
        game.Step();
        // Fifty Steps of full right tilt end at -316, 42 right of the start, and the Step at rest
        // leaves it there.
        Assert.Equal(-316f, jeep.transform.position.x, 3);

        Input.acceleration = new Vector3(-1f, 0f, 0f);
        Steps(game, 50);
        Input.acceleration = Vector3.zero;
        game.Step();
        // The left bound is -388, only 30 left of the start, so the road is not centred on the
        // jeep's lane.
        Assert.Equal(-388f, jeep.transform.position.x, 3);
    }

    [Fact]
    public void SpeedometerShowsTheSpeedWithASmoothedNeedle()
    {
        var game = OpenGame(0);
        game.Step();
        // The step starts at speed 0, which aims the needle at -25; it eases a tenth of the way.
        Assert.Equal("1", game.Get<Text>("CountText").text);
        Assert.Equal(2.5f, game["needle"].transform.eulerAngles.z, 3);
        Steps(game, 100);
        // After 100 more Steps the needle has settled at 5.
        Assert.Equal(5f, game["needle"].transform.eulerAngles.z, 2);
    }

    /// <summary>
    /// Each row gives a level, its expected Slider maxValue as the distance to finish, the saved
    /// key of its stage and the value expected there, one past the level.
    /// </summary>
    [Theory]
    [InlineData(1, 8000f, "unlock", 2)]
    [InlineData(4, 9500f, "unlock", 5)]
    [InlineData(12, 13500f, "unlock2", 13)]
    [InlineData(30, 27000f, "unlock3", 31)]
    public void ReachingTheTargetCompletesTheLevelAndUnlocksTheNext(int level, float target, string key, int next)
    {
        var game = OpenGame(level);
        var jeep = game["jeep"];
        // The run's score is set so the test can see it saved as Hscore.
        CollisionRules.CountScore = 101;
        // Placed 1.5 short, one Step at 1 ends 0.5 short: maxValue is set but the level is not yet
        // complete and timeScale is still 1.
        PlaceJeep(game, target - 1.5f);
        var output = Output(() => game.Step());
        Assert.Equal(target, game.Get<Slider>("Slider").maxValue);
        Assert.Equal(1f, Time.timeScale);

        output += Output(() => Steps(game, 3));
        Assert.Equal(0f, Time.timeScale);
        Assert.True(game.Get<AudioSource>("jeep").mute);
        Assert.True(game["LevelCompleted"].activeSelf);
        Assert.Equal(next, PlayerPrefs.GetInt(key));
        Assert.Equal(101, PlayerPrefs.GetInt("Hscore"));
        // Exactly one StartApp interstitial over the four Steps, so completion shows it once.
        Assert.Equal(1, output.Split("StartApp interstitial").Length - 1);
        // target + 1.5 is 3 past the start after four Steps, so the jeep moved on only three of
        // them.
        Assert.Equal(target + 1.5f, jeep.transform.position.z, 2);
    }

    [Fact]
    public void Level0NeverCompletes()
    {
        // Level 0 has no target here: even at z 100000 no completion happens.
        var game = OpenGame(0);
        PlaceJeep(game, 100000f);
        game.Step();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(game["LevelCompleted"].activeSelf);
    }
}
