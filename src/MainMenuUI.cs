/*
 * Drives the menu scene. Start shows the saved high score and opens only the main menu. Update
 * handles the Escape key and hides level lock overlays based on saved progress. Panels are
 * switched by toggling GameObjects active, and the public methods move between the main menu, the
 * stage menu and three level panels. Several steps also call the shared AdsManager instance, and
 * the last methods open external pages.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class MainMenuUI : MonoBehaviour
{
    /// <summary>
    /// The Escape handling acts on every active panel it checks. Keeping only one of MainMenu,
    /// StageMenu and the level panels active makes each press go back one step.
    /// </summary>
    public GameObject MainMenu, StageMenu, Stage1Panel, Stage2Panel, Stage3Panel, QuitPanel;
    public AudioClip sound;
    /// <summary>
    /// These are lock overlays for each stage's levels. The first level of each stage (1, 11, 21)
    /// has none, and Update only ever deactivates them.
    /// </summary>
    public GameObject Level2Unlock, Level3Unlock, Level4Unlock, Level5Unlock, Level6Unlock, Level7Unlock, Level8Unlock, Level9Unlock, Level10Unlock,
                      Level12Unlock, Level13Unlock, Level14Unlock, Level15Unlock, Level16Unlock, Level17Unlock, Level18Unlock, Level19Unlock, Level20Unlock,
                      Level22Unlock, Level23Unlock, Level24Unlock, Level25Unlock, Level26Unlock, Level27Unlock, Level28Unlock, Level29Unlock, Level30Unlock;


  
    AudioSource source;
    AudioClip clip;
    public Text HighScore;
    void Start()
    {
       
        // PlayerPrefs.GetInt returns 0 for a missing "Hscore" key, so a first run shows 0.
        HighScore.text = PlayerPrefs.GetInt("Hscore").ToString();
        // Only the main menu starts visible; QuitPanel keeps whatever state it has in the scene.
        MainMenu.SetActive(true);
        StageMenu.SetActive(false);
        Stage1Panel.SetActive(false);
        Stage2Panel.SetActive(false);
        Stage3Panel.SetActive(false);
        source = GetComponent<AudioSource>();
        // An interstitial is shown on entering the menu. Then the native ads are swapped: the
        // large ones and the small centre one are removed, and small ones are shown at both top
        // corners.
        AdsManager.Instance.ShowInterstitial();
       
        AdsManager.Instance.DestroyNativeLargeTopLeft();
        AdsManager.Instance.DestroyNativeLargeTopRight();
        AdsManager.Instance.DestroyNativeSmallTopCentre();
        AdsManager.Instance.ShownativeaddsmallTopRight();
        AdsManager.Instance.ShownativeaddsmallTopLeft();
    }
   
    void Update()
    {
        // The Escape checks run top to bottom in one frame. Leaving StageMenu turns MainMenu on
        // after the MainMenu check has already passed, so QuitPanel does not open on the same
        // press.
        if (Input.GetKeyDown(KeyCode.Escape) && MainMenu.activeSelf)
        {
            // Opens the quit prompt; Continue hides it again and Quit exits.
            QuitPanel.SetActive(true);
        }
        if (Input.GetKeyDown(KeyCode.Escape) && StageMenu.activeSelf)
        {
            StageMenu.SetActive(false);
            MainMenu.SetActive(true);
            QuitPanel.SetActive(false);
           
        }

        // This comes after the StageMenu check, so turning StageMenu on here is not handled again
        // until the next press.
        if (Input.GetKeyDown(KeyCode.Escape) && Stage1Panel.activeSelf)
        {
            Stage1Panel.SetActive(false);
            StageMenu.SetActive(true);
            QuitPanel.SetActive(false);
        }
        // Stage 2 and 3 panels return to the stage menu the same way but leave QuitPanel as it is.
        if (Input.GetKeyDown(KeyCode.Escape) && Stage2Panel.activeSelf)
        {
            StageMenu.SetActive(true);
            Stage2Panel.SetActive(false);
        }
        if (Input.GetKeyDown(KeyCode.Escape) && Stage3Panel.activeSelf)
        {
            StageMenu.SetActive(true);
            Stage3Panel.SetActive(false);
        }

        // "unlock" holds the highest unlocked level of stage 1 (2 to 10, or 11 once level 10 is
        // finished); each value hides the lock overlay of that level and every lower one. Level 1
        // has no lock. A missing key or a lower value hides nothing.
        if (PlayerPrefs.GetInt("unlock") == 2)
        {
            Level2Unlock.SetActive(false);
        }
        else
        if (PlayerPrefs.GetInt("unlock") == 3)
        {
            Level2Unlock.SetActive(false);
            Level3Unlock.SetActive(false);
        }
        else
        if (PlayerPrefs.GetInt("unlock") == 4)
        {
            Level2Unlock.SetActive(false);
            Level3Unlock.SetActive(false);
            Level4Unlock.SetActive(false);
        }
        else
        if (PlayerPrefs.GetInt("unlock") == 5)
        {
            Level2Unlock.SetActive(false);
            Level3Unlock.SetActive(false);
            Level4Unlock.SetActive(false);
            Level5Unlock.SetActive(false);
        }
        else
        if (PlayerPrefs.GetInt("unlock") == 6)
        {
            Level2Unlock.SetActive(false);
            Level3Unlock.SetActive(false);
            Level4Unlock.SetActive(false);
            Level5Unlock.SetActive(false);
            Level6Unlock.SetActive(false);
        }
        else
        if (PlayerPrefs.GetInt("unlock") == 7)
        {
            Level2Unlock.SetActive(false);
            Level3Unlock.SetActive(false);
            Level4Unlock.SetActive(false);
            Level5Unlock.SetActive(false);
            Level6Unlock.SetActive(false);
            Level7Unlock.SetActive(false);
        }
        else
        if (PlayerPrefs.GetInt("unlock") == 8)
        {
            Level2Unlock.SetActive(false);
            Level3Unlock.SetActive(false);
            Level4Unlock.SetActive(false);
            Level5Unlock.SetActive(false);
            Level6Unlock.SetActive(false);
            Level7Unlock.SetActive(false);
            Level8Unlock.SetActive(false);
        }
        else
        if (PlayerPrefs.GetInt("unlock") == 9)
        {
            Level2Unlock.SetActive(false);
            Level3Unlock.SetActive(false);
            Level4Unlock.SetActive(false);
            Level5Unlock.SetActive(false);
            Level6Unlock.SetActive(false);
            Level7Unlock.SetActive(false);
            Level8Unlock.SetActive(false);
            Level9Unlock.SetActive(false);
        }
        else
        if (PlayerPrefs.GetInt("unlock") >= 10)
        {
            Level2Unlock.SetActive(false);
            Level3Unlock.SetActive(false);
            Level4Unlock.SetActive(false);
            Level5Unlock.SetActive(false);
            Level6Unlock.SetActive(false);
            Level7Unlock.SetActive(false);
            Level8Unlock.SetActive(false);
            Level9Unlock.SetActive(false);
            Level10Unlock.SetActive(false);
        }



        // Stage 2 ladder: "unlock2" holds a level number from 12 to 20. Each value hides that
        // level's overlay and every lower one down to 12; for example, 15 hides 12, 13, 14 and 15.
        // Level 11 has no overlay, and a missing key (read as 0) or any value below 12 hides
        // nothing.
        if (PlayerPrefs.GetInt("unlock2") == 12)
        {
            Level12Unlock.SetActive(false);
        }
        else
        if (PlayerPrefs.GetInt("unlock2") == 13)
        {
            Level12Unlock.SetActive(false);
            Level13Unlock.SetActive(false);
        }
        else
        if (PlayerPrefs.GetInt("unlock2") == 14)
        {
            Level12Unlock.SetActive(false);
            Level13Unlock.SetActive(false);
            Level14Unlock.SetActive(false);
        }
        else
        if (PlayerPrefs.GetInt("unlock2") == 15)
        {
            Level12Unlock.SetActive(false);
            Level13Unlock.SetActive(false);
            Level14Unlock.SetActive(false);
            Level15Unlock.SetActive(false);
        }
        else
        if (PlayerPrefs.GetInt("unlock2") == 16)
        {
            Level12Unlock.SetActive(false);
            Level13Unlock.SetActive(false);
            Level14Unlock.SetActive(false);
            Level15Unlock.SetActive(false);
            Level16Unlock.SetActive(false);
        }
        else
        if (PlayerPrefs.GetInt("unlock2") == 17)
        {
            Level12Unlock.SetActive(false);
            Level13Unlock.SetActive(false);
            Level14Unlock.SetActive(false);
            Level15Unlock.SetActive(false);
            Level16Unlock.SetActive(false);
            Level17Unlock.SetActive(false);
        }
        else
        if (PlayerPrefs.GetInt("unlock2") == 18)
        {
            Level12Unlock.SetActive(false);
            Level13Unlock.SetActive(false);
            Level14Unlock.SetActive(false);
            Level15Unlock.SetActive(false);
            Level16Unlock.SetActive(false);
            Level17Unlock.SetActive(false);
            Level18Unlock.SetActive(false);
        }
        else
        if (PlayerPrefs.GetInt("unlock2") == 19)
        {
            Level12Unlock.SetActive(false);
            Level13Unlock.SetActive(false);
            Level14Unlock.SetActive(false);
            Level15Unlock.SetActive(false);
            Level16Unlock.SetActive(false);
            Level17Unlock.SetActive(false);
            Level18Unlock.SetActive(false);
            Level19Unlock.SetActive(false);
        }
        else
        if (PlayerPrefs.GetInt("unlock2") >= 20)
        {
            Level12Unlock.SetActive(false);
            Level13Unlock.SetActive(false);
            Level14Unlock.SetActive(false);
            Level15Unlock.SetActive(false);
            Level16Unlock.SetActive(false);
            Level17Unlock.SetActive(false);
            Level18Unlock.SetActive(false);
            Level19Unlock.SetActive(false);
            Level20Unlock.SetActive(false);
        }



        // Stage 3 ladder, same pattern with "unlock3" from 22 to 30. For example, 24 hides 22, 23
        // and 24, and values under 22 hide nothing.
        if (PlayerPrefs.GetInt("unlock3") == 22)
        {
            Level22Unlock.SetActive(false);
        }
        else
        if (PlayerPrefs.GetInt("unlock3") == 23)
        {
            Level22Unlock.SetActive(false);
            Level23Unlock.SetActive(false);
        }
        else
        if (PlayerPrefs.GetInt("unlock3") == 24)
        {
            Level22Unlock.SetActive(false);
            Level23Unlock.SetActive(false);
            Level24Unlock.SetActive(false);
        }
        else
        if (PlayerPrefs.GetInt("unlock3") == 25)
        {
            Level22Unlock.SetActive(false);
            Level23Unlock.SetActive(false);
            Level24Unlock.SetActive(false);
            Level25Unlock.SetActive(false);
        }
        else
        if (PlayerPrefs.GetInt("unlock3") == 26)
        {
            Level22Unlock.SetActive(false);
            Level23Unlock.SetActive(false);
            Level24Unlock.SetActive(false);
            Level25Unlock.SetActive(false);
            Level26Unlock.SetActive(false);
        }
        else
        if (PlayerPrefs.GetInt("unlock3") == 27)
        {
            Level22Unlock.SetActive(false);
            Level23Unlock.SetActive(false);
            Level24Unlock.SetActive(false);
            Level25Unlock.SetActive(false);
            Level26Unlock.SetActive(false);
            Level27Unlock.SetActive(false);
        }
        else
        if (PlayerPrefs.GetInt("unlock3") == 28)
        {
            Level22Unlock.SetActive(false);
            Level23Unlock.SetActive(false);
            Level24Unlock.SetActive(false);
            Level25Unlock.SetActive(false);
            Level26Unlock.SetActive(false);
            Level27Unlock.SetActive(false);
            Level28Unlock.SetActive(false);
        }
        else
        if (PlayerPrefs.GetInt("unlock3") == 29)
        {
            Level22Unlock.SetActive(false);
            Level23Unlock.SetActive(false);
            Level24Unlock.SetActive(false);
            Level25Unlock.SetActive(false);
            Level26Unlock.SetActive(false);
            Level27Unlock.SetActive(false);
            Level28Unlock.SetActive(false);
            Level29Unlock.SetActive(false);
        }
        else
        if (PlayerPrefs.GetInt("unlock3") >= 30)
        {
            Level22Unlock.SetActive(false);
            Level23Unlock.SetActive(false);
            Level24Unlock.SetActive(false);
            Level25Unlock.SetActive(false);
            Level26Unlock.SetActive(false);
            Level27Unlock.SetActive(false);
            Level28Unlock.SetActive(false);
            Level29Unlock.SetActive(false);
            Level30Unlock.SetActive(false);
        }
    }

    /// <summary>
    /// Application.Quit is ignored in the Unity editor, so there only the ad request that follows
    /// has an effect.
    /// </summary>
    public void Quit()
    {
        Application.Quit();
        AdsManager.Instance.ShowApLovinRewardedVideo();
    }



    /// <summary>
    /// Dismisses the quit prompt and leaves the current menu as it was.
    /// </summary>
    public void Continue()
    {
        QuitPanel.SetActive(false);
    }



    /// <summary>
    /// Plays the click clip once over any sound already playing, then moves from the main menu to
    /// the stage menu. It needs an AudioSource on this object.
    /// </summary>
    public void Play()
    {
        AudioSource audio = GetComponent<AudioSource>();
        audio.PlayOneShot(sound);
        MainMenu.SetActive(false);
        StageMenu.SetActive(true);

    }

    /// <summary>
    /// Loads build index 1, the same index LoadingScreen loads once its bar fills.
    /// </summary>
    public void Stages()
    {
        Application.LoadLevel(1);
    }

    /// <summary>
    /// The reverse of Play: the same click sound, back to the main menu, plus an ad request.
    /// </summary>
    public void Back()
    {
        AudioSource audio = GetComponent<AudioSource>();
        audio.PlayOneShot(sound);
        MainMenu.SetActive(true);
        StageMenu.SetActive(false);
        AdsManager.Instance.ShowAppLovin();
    }
    /// <summary>
    /// Closes stage 1's level panel, returns to the stage menu and makes the same ad request as
    /// Back. LevelBack2 and LevelBack3 do the same for their stages.
    /// </summary>
    public void LevelBack1()
    {
        Stage1Panel.SetActive(false);
        StageMenu.SetActive(true);
        AdsManager.Instance.ShowAppLovin();
    }
    public void LevelBack2()
    {
        Stage2Panel.SetActive(false);
        StageMenu.SetActive(true) ;
        AdsManager.Instance.ShowAppLovin();
    }
    public void LevelBack3()
    {
        Stage3Panel.SetActive(false);
        StageMenu.SetActive(true);
        AdsManager.Instance.ShowAppLovin();
    }
    /// <summary>
    /// Update hides the overlays whether or not this panel is active, so the panel opens already
    /// showing saved progress.
    /// </summary>
    public void Stage1Levels()
    {
        StageMenu.SetActive(false);
        Stage1Panel.SetActive(true);

    }

    /// <summary>
    /// These are the stage 2 and 3 counterparts of Stage1Levels; neither plays the click sound.
    /// </summary>
    public void Stage2Levels()
    {
        StageMenu.SetActive(false);
        Stage2Panel.SetActive(true);
    }
    public void Stage3Levels()
    {
        StageMenu.SetActive(false);
        Stage3Panel.SetActive(true);
    }

    /// <summary>
    /// Hands a fixed store address to Application.OpenURL, which passes it to the platform to open.
    /// The methods below work the same way with other fixed addresses.
    /// </summary>
    public void DragTireLink()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.drag.tire.drifting");
    }

    public void TruckLink()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.truck.hill.climb");
    }
    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
    }
    public void Facebook()
    {
        Application.OpenURL("https://web.facebook.com/example-studio");
    }
    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.fast.car.driving");
    }
}
