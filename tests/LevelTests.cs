/*
 * Opens Levelscene and checks the start-up values, the screens, the score, the back key and the ad
 * calls. Launch clears PlayerPrefs before each test, so anything set before OpenLevel is what the
 * load reads. Label reads a UILabel's text by its path under "UI Root". Screens joins the names of
 * the active screens, each followed by a space except GameOver, so Home alone gives "Home ".
 */
using UnityEngine;
using Xunit;

public class LevelTests : Launch
{
    static string Label(string path)
    {
        return GameObject.Find("UI Root").transform.Find(path).GetComponent<UILabel>().text;
    }

    static string Screens()
    {
        levelstart level = Find<levelstart>();
        return (level.Home.activeSelf ? "Home " : "") + (level.GamePlay.activeSelf ? "GamePlay " : "") + (level.GameOver.activeSelf ? "GameOver" : "");
    }

    [Fact]
    public void FirstLaunchSavesTheDefaultsAndShowsHome()
    {
        OpenLevel();
        // The default of -1 tells a saved 0 apart from a key that was never written.
        Assert.Equal(500, PlayerPrefs.GetInt("cashkey"));
        foreach (string key in new[] { "countkey", "highkey", "scorekey", "SecPage" })
            Assert.Equal(0, PlayerPrefs.GetInt(key, -1));
        Assert.Equal("English", PlayerPrefs.GetString("Language"));
        Assert.Equal("Home ", Screens());
        // The Run label is the language's Label[1] followed by the score, so here it shows the
        // English text with 0.
        Assert.Equal("Menu0", Label("GamePlay/Run"));
    }

    [Fact]
    public void LaterLaunchesLoadTheSavedValuesAndLanguage()
    {
        PlayerPrefs.SetInt("cashkey", 900);
        PlayerPrefs.SetInt("highkey", 42);
        PlayerPrefs.SetInt("scorekey", 7);
        PlayerPrefs.SetString("Language", "German");
        OpenLevel();
        Assert.Equal(900, levelstart.TotalFoodBalls);
        Assert.Equal("42", Label("GameOver/Best score/Best score Int"));
        // Each label has a "_1" child that must show the same text.
        Assert.Equal("42", Label("GameOver/Best score/Best score Int/Best score Int_1"));
        Assert.Equal("7", Label("GameOver/Last score Int"));
        Assert.Equal("7", Label("GameOver/Last score Int/Last score Int_1"));
        Assert.Equal(new StringManagement("German").Language["Label"][1] + "0", Label("GamePlay/Run"));
        // This guards the German check above against passing on two identical strings.
        Assert.NotEqual(new StringManagement("English").Language["Label"][1], new StringManagement("German").Language["Label"][1]);
    }

    [Fact]
    public void PlayStartsTheRunWithTheInnerTrack()
    {
        StartRun();
        Assert.Equal("GamePlay ", Screens());
        Assert.True(levelstart.IsGameStart);
        AudioSource music = GameObject.Find("Engine").GetComponent<AudioSource>();
        Assert.Equal("InnerBgSound", music.clip.name);
        Assert.True(music.isPlaying);
    }

    [Fact]
    public void TheScoreCountsASecondAndTheCoinsFollowTheTotal()
    {
        StartRun();
        // At 2.9 s the score label shows 2 and at 3.1 s it shows 3, so the score counts one per
        // second of frames.
        Seconds(2.9f);
        Assert.Equal("2", Label("GamePlay/Label_Score"));
        Seconds(0.2f);
        Assert.Equal("3", Label("GamePlay/Label_Score"));
        Assert.Equal("3", Label("GamePlay/Label_Score/Label_Score_1"));
        Assert.Equal("500", Label("GamePlay/FoodBalls Int"));
        // After a direct change to TotalFoodBalls, the coin label shows the new total within one
        // frame, so it re-reads the total each frame.
        levelstart.TotalFoodBalls = 505;
        Program.Frames(1);
        Assert.Equal("505", Label("GamePlay/FoodBalls Int"));
        Assert.Equal("505", Label("GamePlay/FoodBalls Int/FoodBalls Int_1"));

        // A lethal hit stops the count.
        Collide(Fish, Instance("ShipObstacle", 0, "Hanged"));
        Seconds(2f);
        // After the fatal hit, two more seconds leave the score at 3.
        Assert.Equal("3", Label("GamePlay/Label_Score"));
    }

    [Fact]
    public void TheBackKeySavesTheScoresAndReloadsOnGameOver()
    {
        StartRun();
        Seconds(2.1f);
        Input.PressKey(KeyCode.Escape);
        // The back key needs two frames to reach GameOver. Each game over raises
        // showFullAddCounter by one.
        Program.Frames(2);
        Assert.Equal("GameOver", Screens());
        Assert.Equal("2", Label("GameOver/Best score/Best score Int"));
        Assert.Equal("2", Label("GameOver/Last score Int"));
        Assert.Equal(1, AdsManager.showFullAddCounter);

        GameObject.Find("HomeScript").SendMessage("Play");
        Seconds(1.1f);
        Input.PressKey(KeyCode.Escape);
        Program.Frames(2);
        // The second run scores 1 in 1.1 s. highkey keeps the larger score of 2, while scorekey
        // takes the last score of 1.
        Assert.Equal(2, PlayerPrefs.GetInt("highkey"));
        Assert.Equal(1, PlayerPrefs.GetInt("scorekey"));
        Assert.Equal("2", Label("GameOver/Best score/Best score Int"));
        Assert.Equal("1", Label("GameOver/Last score Int/Last score Int_1"));
        Assert.Equal(2, AdsManager.showFullAddCounter);

        // A reload with no back key opens Home again.
        EngineHost.LoadScene("Levelscene");
        // No frame is played after the load, so the load itself shows Home.
        Assert.Equal("Home ", Screens());
    }

    [Fact]
    public void AdsReachTheJavaSideUntilTheyAreRemoved()
    {
        OpenLevel();
        // Opening the level makes exactly one Java call, which hides ads.
        Assert.Equal(new[] { "hideAds(True)" }, AndroidJavaObject.Calls);
        AdsManager.bannerShowAds();
        Assert.Equal("hideAds(False)", AndroidJavaObject.Calls[1]);

        // Every fourth game over asks for the interstitial.
        FourGameOvers();
        Assert.Equal("loadInterstital(True)", AndroidJavaObject.Calls[AndroidJavaObject.Calls.Count - 1]);
        Assert.Equal(0, AdsManager.showFullAddCounter);

        // A remove-ads answer leaves Isadd at 0: the Java side is only asked to hide the banner.
        PlayerPrefs.SetInt("Isadd", 0);
        AndroidJavaObject.Calls.Clear();
        AdsManager.bannerShowAds();
        FourGameOvers();
        Assert.All(AndroidJavaObject.Calls, call => Assert.Equal("hideAds(True)", call));
        Assert.Equal(0, AdsManager.showFullAddCounter);
    }

    /// <summary>
    /// Plays four quick runs, each ended by the back key and two frames. The check inside the loop
    /// makes sure no interstitial is requested before the fourth game over.
    /// </summary>
    static void FourGameOvers()
    {
        for (int i = 0; i < 4; i++)
        {
            Assert.DoesNotContain("loadInterstital(True)", AndroidJavaObject.Calls);
            GameObject.Find("HomeScript").SendMessage("Play");
            Input.PressKey(KeyCode.Escape);
            Program.Frames(2);
        }
    }
}
