/*
 * Checks how road sections and traffic cars are moved, replaced or destroyed as triggers are
 * crossed. DriveTo places the jeep 0.5 short of a z and runs one Step, so the Scene sends
 * OnTriggerEnter to the objects at that z. Other tests send OnTriggerEnter by hand with a chosen
 * collider, and read AreaManager's static fields to find the current sections.
 */
using UnityEngine;
using Xunit;

public class RoadTests : SceneTests
{
    static void DriveTo(Scene game, float z)
    {
        // 0.5 short rather than on the z, since Step fires a trigger only when the jeep goes from
        // before its z to on or past it.
        PlaceJeep(game, z - 0.5f);
        game.Step();
    }

    [Theory]
    [InlineData(1)]
    [InlineData(15)]
    [InlineData(25)]
    public void TheTwoSectionsLeapfrogForTheJeepOnly(int level)
    {
        var game = OpenGame(level);
        DriveTo(game, 640f);
        Assert.True(game["Road2"].activeSelf);
        Assert.Equal(1920f, game["Road2"].transform.position.z);

        DriveTo(game, 1920f);
        // Crossing Road1 at 640 makes Road2 active at 1920; crossing Road2 moves Road1 1280 ahead,
        // from 640 to 3200.
        Assert.Equal(3200f, game["Road1"].transform.position.z);

        // A collider whose object is not named jeep leaves both sections where they are.
        var other = new GameObject("Traffic2").AddComponent<Collider>();
        game["Road1"].SendMessage("OnTriggerEnter", other);
        game["Road2"].SendMessage("OnTriggerEnter", other);
        Assert.Equal(1920f, game["Road2"].transform.position.z);
        Assert.Equal(3200f, game["Road1"].transform.position.z);
    }

    [Fact]
    public void Stage2TriggerPutsANewSectionAheadAndDropsTheOld()
    {
        var game = OpenGame(11);
        var trigger = new GameObject("Stage2Trigger");
        trigger.AddComponent<GenerateStage2Area>();
        trigger.SendMessage("OnTriggerEnter", game.Get<Collider>("jeep"));
        Assert.Equal("Stage2(Clone)", AreaManager.currObject.name);
        // The Stage2 copy is put at 1920, 1280 past Road1's 640, and Road1 is given to Destroy
        // with a delay.
        Assert.Equal(1920f, AreaManager.currObject.transform.position.z);
        Assert.True(game["Road1"] != null);
        // The stub's == treats Road1 as null only once Time.time passes its destroy time, which 25
        // seconds covers.
        Time.time += 25f;
        Assert.True(game["Road1"] == null);
    }

    [Fact]
    public void TheTrafficCarChainsAnArea2SectionPastTheOneAhead()
    {
        var game = Scene.Game();
        var oldArea3 = new GameObject("Area3");
        // Set before Open because AreaManager's Awake copies area3 into the static Area3.
        game.Get<AreaManager>("AreaManager").area3 = oldArea3;
        game.Open();
        DriveTo(game, 1920f);

        var trigger = new GameObject("Area3Trigger");
        trigger.AddComponent<GenerateArea3>();
        // Here the trigger is hit by the traffic car's collider, named Stockcar; the Area2 copy
        // lands 1280 past Road1's 3200, and the old Area3 compares as null at once, with no time
        // passed.
        trigger.SendMessage("OnTriggerEnter", game.Get<Collider>("Stockcar"));
        Assert.Equal("Area2(Clone)", AreaManager.Area3.name);
        Assert.Equal(3200f + 1280f, AreaManager.Area3.transform.position.z);
        Assert.True(oldArea3 == null);
    }

    [Fact]
    public void ATrafficCarIsPut20AheadOnceTheJeepHasPassed()
    {
        // Traffic1 is static and outlives a test, so it is cleared first.
        FirstCarTraffic1.Traffic1 = null;
        var game = OpenGame(0);
        game.Step();
        // One Step from z 0 leaves the jeep well short of the Stockcar at 300, so no traffic car
        // is put yet.
        Assert.Null(FirstCarTraffic1.Traffic1);

        DriveTo(game, 400f);
        // With the jeep placed at 399.5 before the Step, the new car is expected at z 419.5 and at
        // the lane x of -358.
        Assert.Equal(419.5f, FirstCarTraffic1.Traffic1.transform.position.z);
        Assert.Equal(-358f, FirstCarTraffic1.Traffic1.transform.position.x);
    }
}
