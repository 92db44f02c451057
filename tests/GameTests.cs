/*
 * Drives Example through the same typed commands a player would send and checks the log lines they
 * print, caught by pointing Console at a StringWriter. Each test begins with a fresh Launch, which
 * clears the static state of the frame loop, screens, score and phrase line, while the PlayerPrefs
 * file carries the record and phrase entry across launches. Because that state is static and the
 * file shared, tests are run one at a time.
 */
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    StringWriter output;
    Example game;

    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts with the prefs file deleted
    /// and a fresh launch.
    /// </summary>
    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        Launch();
    }

    /// <summary>
    /// Starts the program as a new process would; PlayerPrefs stay.
    /// </summary>
    void Launch()
    {
        // Dropping the old behaviours stops the previous Example's scripts from getting Update;
        // output is redirected before the constructor so Awake logs are caught.
        UnityPlayer.Reset();
        SceneManager.SceneList.Clear();
        GameCtrl.GameRestart();
        DataManager.Line = 0;
        TJSDKBase.Instance.adReady = true;
        System.Console.SetOut(output = new StringWriter());
        game = new Example();
    }

    string Run(params string[] commands)
    {
        // Only this call's output is returned, with \r removed so the \n patterns match on any
        // platform.
        output.GetStringBuilder().Clear();
        foreach (string command in commands)
        {
            game.Command(command);
        }
        return output.ToString().Replace("\r", "");
    }

    float Play()
    {
        // The first wait outlasts the title's early-tap block that
        // StartOpensThePlayScreenAndBlocksEarlyTaps checks.
        Run("wait 0.2", "start", "wait 0.2");
        return game.Block.localPosition.x;
    }

    /// <summary>
    /// Holds on the player for the charge that jumps the distance, then lets go.
    /// </summary>
    string Jump(float distance)
    {
        // The down frame and the wait's trailing frame also charge, so two frames come off the
        // hold: distance 3 gives 0.75 − 0.033 s, 43 wait frames, 45 in all, and 45/60 × 4 = 3.
        float seconds = distance / GameCtrl.instance.JumpPower - 2f / Application.targetFrameRate;
        return Run("down", "wait " + seconds.ToString(CultureInfo.InvariantCulture), "up");
    }

    [Fact]
    public void TitleShowsTheBannerAfterTheAdWaits()
    {
        string shown = Run("wait 0.9");
        Assert.Matches("Setup\n.*CloseBanner\n.*main_start\n$", shown);
        Assert.Contains("ShowBanner", Run("wait 0.1"));
        Launch();
        Assert.DoesNotContain("CloseBanner", Run("noad", "wait 5.9"));
        Assert.Contains("CloseBanner", Run("wait 0.1"));
    }

    [Fact]
    public void StartOpensThePlayScreenAndBlocksEarlyTaps()
    {
        Assert.Contains("no Title screen on top", Run("start"));
        Assert.Contains("tap blocked", Run("start"));
        Assert.Matches("push icons closed\n.*level_normol\n.*game_klick\nSound 2 plays", Run("wait 0.2", "start"));
        Assert.Contains("tap blocked", Run("down"));
    }

    [Fact]
    public void ScreenStackKeepsTheOpenedScreenOnTop()
    {
        Play();
        // Jump(0) always misses: the wait gets a negative time and steps only its trailing frame,
        // so two frames carry 2/60 × 4 ≈ 0.13, far short of the nearest block at 1.5.
        Jump(0);
        Transform gameOver = game.MainCanvas.Find("GameOver");
        Assert.Equal(game.MainCanvas.childCount - 2, gameOver.GetSiblingIndex());
        Assert.Equal(-2, gameOver.position.z);
        Assert.Equal(0, game.MainCanvas.Find("Game").position.z);
        SceneManager.instance.CloseScene(SceneManager.SceneName.Finish);
        Assert.Equal(2, SceneManager.SceneList.Count);
        SceneManager.instance.ChangeTo(SceneManager.SceneName.Finish);
        Assert.Single(SceneManager.SceneList);
        Assert.False(game.MainCanvas.Find("Game").gameObject.activeSelf);
    }

    [Fact]
    public void EscQuitsThroughTheJavaTools()
    {
        Assert.Matches("QuitGame\n.*退出游戏\nApplication.Quit", Run("esc"));
        TJTools tools = new TJTools();
        Assert.Equal(CultureInfo.CurrentCulture.TwoLetterISOLanguageName, tools.GetLanguage());
        tools.JumpWeixin();
        Assert.Contains("would open WeChat", output.ToString());
    }

    [Fact]
    public void LandingScoresAndShowsAPhraseAndAMissOpensGameOver()
    {
        float first = Play();
        Assert.Contains("Text_Poetry: 你知道吗", Jump(first));
        Assert.Equal(1, GameCtrl.Record);
        Assert.NotEqual(first, game.Block.localPosition.x);
        // Landing one unit past the centre is beyond half the block's width, so it misses.
        Jump(game.Block.localPosition.x + 1);
        Assert.Equal(new[] { SceneManager.SceneName.Game, SceneManager.SceneName.GameOver }, SceneManager.SceneList);
    }

    [Fact]
    public void PhrasesFollowTheEntriesAndTheEntrySurvivesARestart()
    {
        Assert.Equal("你知道吗", DataManager.GetPoetryContent());
        Assert.Equal("爱脸红的人容易被原谅", DataManager.GetPoetryContent());
        Assert.Equal(1, GameCtrl.StepCount);
        DataManager.GetPoetryContent();
        // Launch resets Line but not the entry stored in PlayerPrefs, so the phrase comes from the
        // stored entry.
        Launch();
        Assert.Equal("每天提升正能量", DataManager.GetPoetryContent());
        DataManager.ID = 2;
        DataManager.Line = 0;
        Assert.Equal("抬起头，踮踮脚", DataManager.GetPoetryContent());
        DataManager.ID = DataManager.PoetryCount - 1;
        DataManager.Line = 1;
        DataManager.GetPoetryContent();
        Assert.Equal(0, DataManager.ID);
    }

    [Fact]
    public void MissCountsDownToTheResultScreen()
    {
        // A stored record of 5 outlasts this round's score of 1, so the result screen shows both.
        PlayerPrefs.SetInt("Record", 5);
        Jump(Play());
        string shown = Jump(0) + Run("wait 2.9");
        Assert.Matches("Sound 1 plays\nSeconds: 3\n.*Resurrection\nSeconds: 2\nSeconds: 1\n$", shown);
        Assert.Matches("Sound 13 plays\nText_Score: 1\nText_Record: 5\n.*ShowInsert: ad shown\n.*ShowBanner.*\n.*\n.*push icons shown\n.*Replay_The_Game", Run("wait 0.1"));
    }

    [Fact]
    public void ReviveGoesOnBeforeTheSameBlockOnlyAfterAnAd()
    {
        Jump(Play());
        float distance = game.Block.localPosition.x;
        Jump(0);
        // Revive is tapped before the countdown ends; after the ad the game screen is the only one
        // left.
        string shown = Run("wait 0.2", "revive", "wait 4");
        Assert.Matches("Watch\n.*Game_Over\n.*\nSound 1 stops\n[^$]*Ad_Thomas\n.*Ad_Game_Over", shown);
        Assert.DoesNotContain("Seconds: 1", shown);
        Assert.Single(SceneManager.SceneList);
        Jump(distance);
        Assert.Equal(2, GameCtrl.Score);
        Run("noad");
        Jump(0);
        // Without an ad, revive only shows a toast and the countdown goes on to the result screen.
        Assert.Contains("Game_Over\nTJSDK toast: 暂无广告", Run("wait 0.2", "revive", "wait 3"));
        Assert.Equal(SceneManager.SceneName.Finish, SceneManager.CurrentScene);
    }

    [Fact]
    public void RestartBeginsAtZeroAndKeepsTheRecord()
    {
        Jump(Play());
        Jump(0);
        Run("wait 3.2", "restart");
        Assert.Equal(SceneManager.SceneName.Game, SceneManager.CurrentScene);
        Assert.Equal(0, GameCtrl.Score);
        // PlayerPrefs outlive Launch, so the record of 1 from the first round remains beside a
        // score of 0.
        Launch();
        Play();
        Jump(0);
        Assert.Contains("Text_Score: 0\nText_Record: 1", Run("wait 3"));
    }
}
