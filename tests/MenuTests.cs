using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTests
{
    [Fact]
    public void StartShowsTheSavedHighScoreWithTheStageMenuClosed()
    {
        PlayerPrefs.SetInt("Hscore", 150);
        var menu = Scene.Menu();
        menu.Open();
        Assert.Equal("150", menu.Get<Text>("HighScore").text);
        Assert.True(menu["MainMenu"].activeSelf);
        Assert.False(menu["StageMenu"].activeSelf);
    }
}
