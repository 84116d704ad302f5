/*
 * Checks the GamePlay flow around a running stage: hero placement, pausing, leaving by restart,
 * next, store and home, level completion, game-over popups, the rate-us and notification panels,
 * and muting. Each test seeds PlayerPrefs or DataCentre, opens a stage through the base class
 * helpers, presses buttons as command strings, and asserts on active objects, saved values, time
 * scale and the captured log. Tests that expect an ad log line first open the menu and wait 8
 * seconds, as the menu test does before a video pays out.
 */
using UnityEngine;
using Xunit;

public class GameFlowTests : GameTest
{
    [Fact]
    public void StageStartPlacesTheHeroAtTheSavedOrFixedLevel()
    {
        Stage(3);
        Assert.True(On("Level3"));
        Assert.False(On("Level1") || On("Level4"));
        // Stage(3) puts the hero at x 300 and level 5 below at 500, so the expected position is
        // 100 per level number.
        Assert.Equal(300, Obj("Hero").transform.position.x);

        var levels = Script<LevelManager>();
        // With check set, turning the manager object off and on is what must move the hero to
        // level 5's 500, before Start is ever sent.
        levels.check = true;
        levels.level = 5;
        levels.gameObject.SetActive(false);
        levels.gameObject.SetActive(true);
        Assert.Equal(500, Obj("Hero").transform.position.x);
        // Start is sent by hand because reactivation alone is only asserted to move the hero;
        // after Start, Level5 must be active.
        levels.gameObject.SendMessage("Start", null);
        Assert.True(On("Level5"));
    }

    [Fact]
    public void PauseStopsTimeAndSoundThenResumes()
    {
        Menu();
        Do("wait 8");
        Stage(1);
        // One button toggles: the first press sets time scale and volume to 0, shows the panel and
        // logs an interstitial; the second restores both to 1 and hides the panel.
        Do("GameManager.btnPause_Resume");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
        Assert.True(On("PausePanel"));
        Assert.True(Logged("Fyber: showing INTERSTITIAL_VIDEO"));
        Do("GameManager.btnPause_Resume");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
        Assert.False(On("PausePanel"));
    }

    [Fact]
    public void RestartHomeNextAndStoreLeaveTheStage()
    {
        Stage(9);
        // Kept to prove the restart builds a new GameManager once the scene reloads.
        GameManager first = GameManager.Instance;
        Do("GameManager.btnRestart");
        // Stage sets RestartCounter to 1; the restart must reset it to 0 and show the loading
        // panel before the 0.02 s wait reloads the scene.
        Assert.Equal(0, PlayerPrefs.GetInt("RestartCounter"));
        Assert.True(On("LoadingPanel"));
        Do("wait 0.02");
        Assert.NotSame(first, GameManager.Instance);
        Assert.True(GameManager.Instance);

        // Next from stage 9 saves CurrentLevel 10 and opens Level10; a second Next at 10 leaves it
        // at 10 with no loading panel.
        Do("wait 0.02", "GameManager.btnNext", "wait 0.04");
        Assert.Equal(10, PlayerPrefs.GetInt("CurrentLevel"));
        Assert.True(On("Level10"));
        Do("GameManager.btnNext");
        Assert.Equal(10, PlayerPrefs.GetInt("CurrentLevel"));
        Assert.False(On("LoadingPanel"));

        // The store button saves the level under CL, sets ShowStore to 1 and returns to MainMenu
        // at once, with no Player-tagged object left.
        Do("GameManager.btnGotoStore");
        Assert.Equal(10, PlayerPrefs.GetInt("CL"));
        Assert.Equal(1, PlayerPrefs.GetInt("ShowStore"));
        Assert.Equal("MainMenu", Application.loadedLevelName);
        Assert.Null(GameObject.FindGameObjectWithTag("Player"));

        Stage(2);
        Do("GameManager.btnHome");
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void LevelCompleteSavesTheUnlockAndShowsAnAd()
    {
        Menu();
        Do("wait 8");
        Stage(2);
        // Completing stage 2 unlocks the following level, Level3, and logs a completion event for
        // level 2 and a rewarded video.
        Do("GameManager.LevelCompleted");
        Assert.Equal(1, PlayerPrefs.GetInt("Level3"));
        Assert.True(On("LevelCompletePanel"));
        Assert.True(Logged("GameAnalytics progression event: Complete, , 2"));
        Assert.True(Logged("Fyber: showing REWARDED_VIDEO"));
    }

    [Fact]
    public void EverySecondGameOverOffersTheNextBikeOnceItsLevelIsOpen()
    {
        // Game overs are counted: of calls one to four, the popup shows only on the fourth, the
        // second even call and the first made after UnlockLevels[2] is set.
        Stage(1);
        Do("GameManager.GameOver");
        Assert.True(On("GameOverPanel"));
        Assert.True(Logged("GameAnalytics progression event: Fail, , 1"));
        Do("GameManager.GameOver");
        Assert.False(On("UpdateCarPopUp"));

        DataCentre.UnlockLevels[2] = true;
        Do("GameManager.GameOver");
        Assert.False(On("UpdateCarPopUp"));
        Do("GameManager.GameOver");
        Assert.True(On("UpdateCarPopUp"));
        Do("GameManager.btnCloseUpdateCarPanel");
        Assert.False(On("UpdateCarPopUp"));
    }

    [Fact]
    public void RateUsPausesUnlessDeclinedOrRestarted()
    {
        Menu();
        // With no RestartCounter saved, playing from the menu shows the like-us panel and freezes
        // time.
        Do("BikeSelectionMenu.btnPlay", "wait 0.04");
        Assert.True(On("LikeUsPanel"));
        Assert.Equal(0, Time.timeScale);

        // ShowAgain set to No keeps the panel off on restart; clearing it brings the panel back.
        PlayerPrefs.SetString("ShowAgain", "No");
        Do("GameManager.btnRestart", "wait 0.04");
        Assert.False(On("LikeUsPanel"));

        PlayerPrefs.SetString("ShowAgain", "");
        Do("GameManager.btnRestart", "wait 0.04");
        Assert.True(On("LikeUsPanel"));
        // A RestartCounter of 2 before the restart also keeps the panel off.
        PlayerPrefs.SetInt("RestartCounter", 2);
        Do("GameManager.btnRestart", "wait 0.04");
        Assert.False(On("LikeUsPanel"));
    }

    [Fact]
    public void NotificationTypesWhilePausedAndTwoContinuesCloseIt()
    {
        // A counter of 1 skips the rate-us panel, so the notification is what pauses the game.
        PlayerPrefs.SetInt("RestartCounter", 1);
        Menu();
        Do("BikeSelectionMenu.btnPlay", "wait 0.5");
        string typed = Text("NotificationText");
        // After 0.5 s the text is only partly typed; the first Continue completes it with the same
        // prefix, the second closes the panel and restores time.
        Assert.InRange(typed.Length, 2, 20);
        Assert.Equal(0, Time.timeScale);

        Do("GameManager.btnContinue");
        Assert.StartsWith(typed, Text("NotificationText"));
        Assert.EndsWith("I am The Flash.", Text("NotificationText"));
        Assert.True(On("NotificationPanel"));
        Assert.Equal(0, Time.timeScale);

        Do("GameManager.btnContinue");
        Assert.False(On("NotificationPanel"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void MuteSilencesAllButTheMusic()
    {
        // Mute silences the GameManager AudioSource but leaves the MusicManager one playing.
        PlayerPrefs.SetString("SoundMute", "Mute");
        Stage(1);
        Assert.True(Script<GameManager>().GetComponent<AudioSource>().mute);
        Assert.False(Obj("MusicManager").GetComponent<AudioSource>().mute);
    }
}
