using UnityEngine;

/// <summary>
/// Sits on the main menu; each level button of Stage1Panel, Stage2Panel and Stage3Panel calls
/// SelectLevel with its level number.
/// </summary>
public class StageLevels : MonoBehaviour {

    /// <summary>
    /// The level being played, 1 to 30, read by CarController2.Levels and the GenerateArea scripts.
    /// </summary>
    public static int count;

    public void SelectLevel(int level)
    {
        count = level;
        // Scene 2 is the loading screen, which then loads the game scene.
        Application.LoadLevel(2);
    }
}
