/*
 * Opens the main menu scene and drives MainMenuUI and StageLevels by messages, checking which
 * panel objects are active, the high-score text, the lock overlays and the printed click, ad and
 * quit lines. Escape stands in for the back key: it sets Input.keyDown for a single Update sent to
 * the whole scene and clears it, so only that frame sees the key.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTests
{
    static Scene OpenMenu()
    {
        // Builds scene 0 directly and sends Awake and Start, without the frame that the example's
        // ShowMenu also runs.
        var menu = Scene.Menu();
        menu.Open();
        return menu;
    }

    // The key is down for one frame, in which no physics step runs.
    static void Escape(Scene menu)
    {
        Input.keyDown = KeyCode.Escape;
        menu.Send("Update");
        // Cleared at once so that later Updates do not see the key still down.
        Input.keyDown = KeyCode.None;
    }

    [Fact]
    public void StartShowsTheSavedHighScoreWithTheStageMenuClosed()
    {
        PlayerPrefs.SetInt("Hscore", 150);
        Scene menu = null;
        // Output wraps the opening so the ad calls made by Awake and Start are captured.
        var output = Output(() => menu = OpenMenu());
        Assert.Equal("150", menu.Get<Text>("HighScore").text);
        Assert.True(menu["MainMenu"].activeSelf);
        Assert.False(menu["StageMenu"].activeSelf);
        Assert.False(menu["Stage1Panel"].activeSelf);
        Assert.Contains("removes the large native ad, top left", output);
        Assert.Contains("shows the small native ad, top right", output);
    }

    [Fact]
    public void PlayStagePanelLevelBackAndBackMoveBetweenThePanels()
    {
        var menu = OpenMenu();
        var ui = menu["MainMenuUI"];
        Assert.Contains("plays click", Output(() => ui.SendMessage("Play")));
        Assert.False(menu["MainMenu"].activeSelf);
        Assert.True(menu["StageMenu"].activeSelf);

        ui.SendMessage("Stage2Levels");
        Assert.False(menu["StageMenu"].activeSelf);
        Assert.True(menu["Stage2Panel"].activeSelf);

        // LevelBack2 returns from Stage2Panel to StageMenu and shows an AppLovin interstitial on
        // the way.
        Assert.Contains("AppLovin interstitial", Output(() => ui.SendMessage("LevelBack2")));
        Assert.False(menu["Stage2Panel"].activeSelf);
        Assert.True(menu["StageMenu"].activeSelf);

        Assert.Contains("AppLovin interstitial", Output(() => ui.SendMessage("Back")));
        Assert.True(menu["MainMenu"].activeSelf);
        Assert.False(menu["StageMenu"].activeSelf);
    }

    [Fact]
    public void EscapeBacksOutOnePanelAtATimeAndOpensTheQuitPanelOnTheMainMenu()
    {
        var menu = OpenMenu();
        var ui = menu["MainMenuUI"];
        Escape(menu);
        Assert.True(menu["QuitPanel"].activeSelf);
        // On the main menu Escape opens the quit panel, and Continue closes it again.
        ui.SendMessage("Continue");
        Assert.False(menu["QuitPanel"].activeSelf);

        ui.SendMessage("Play");
        ui.SendMessage("Stage3Levels");
        Escape(menu);
        Assert.False(menu["Stage3Panel"].activeSelf);
        Assert.True(menu["StageMenu"].activeSelf);
        // From a stage panel each Escape goes back one panel; arriving at the main menu does not
        // also open the quit panel in that frame.
        Escape(menu);
        Assert.False(menu["StageMenu"].activeSelf);
        Assert.True(menu["MainMenu"].activeSelf);
        Assert.False(menu["QuitPanel"].activeSelf);

        Assert.Contains("quits", Output(() => ui.SendMessage("Quit")));
    }

    /// <summary>
    /// Each row saves one progress key before opening; the open levels are those whose LevelNUnlock
    /// overlay is off. unlock opens stage 1 up to its value, 11 opening all ten; unlock2 of 21
    /// opens 12 to 20; unlock3 of 31 opens 22 to 30. In every row levels 1, 11 and 21 are open.
    /// </summary>
    [Theory]
    [InlineData(null, 0, "1 11 21")]
    [InlineData("unlock", 5, "1 2 3 4 5 11 21")]
    [InlineData("unlock", 11, "1 2 3 4 5 6 7 8 9 10 11 21")]
    [InlineData("unlock2", 21, "1 11 12 13 14 15 16 17 18 19 20 21")]
    [InlineData("unlock3", 31, "1 11 21 22 23 24 25 26 27 28 29 30")]
    public void LockOverlaysFollowTheSavedProgress(string key, int value, string open)
    {
        if (key != null)
            PlayerPrefs.SetInt(key, value);
        var menu = OpenMenu();
        // One frame is run before the overlays are read, as the example's ShowMenu does.
        menu.Step();
        Assert.Equal(open, menu.OpenLevels());
    }

    [Fact]
    public void RateUsOpensTheStorePage()
    {
        var menu = OpenMenu();
        var output = Output(() => menu["MainMenuUI"].SendMessage("RateUs"));
        Assert.Contains("opens https://play.google.com/store/apps/details?id=com.example.fast.car.driving", output);
    }

    [Fact]
    public void LevelButtonGoesThroughTheLoadingScreenToTheGame()
    {
        // SelectLevel stores 12 and asks for scene 2, the loading screen.
        OpenMenu()["MainMenuUI"].SendMessage("SelectLevel", 12);
        Assert.Equal(12, StageLevels.count);
        Assert.Equal(2, Application.loadedLevel);

        var loading = Scene.Load(Application.loadedLevel);
        // Open sends no Step, so Time.time reaching 15 comes from the loading screen's
        // WaitForSeconds run through the stub's StartCoroutine; by its end the bar is at 10 and
        // scene 1 is asked for.
        var output = Output(loading.Open);
        Assert.Equal(10f, loading.Get<Slider>("Slider").value);
        Assert.Equal(15f, Time.time);
        Assert.Equal(1, Application.loadedLevel);
        Assert.Contains("shows the large native ad, top left", output);
    }
}
