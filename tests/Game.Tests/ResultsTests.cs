/*
 * Plays levels through the host and checks what the result panels, prefs and analytics lines show
 * afterwards. Helpers start the game with a given energy and one cleared difficulty, move the ship
 * by touches until a text appears, and pull one trimmed value out of the screen dump. The tests
 * cover level completion with coin doubling, the extra-life offer, pause and restart, analytics
 * level events, how often interstitials show, and the Hard result panel.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ResultsTests
{
    const string Complete = "Canvas/LevelCompletePanel/";

    /// <summary>
    /// cleared becomes level 1's saved difficulty, and StartSaved is always given 0 stars here.
    /// </summary>
    static void Enter(int energy = 5, int cleared = 0) => Play.StartSaved(0, energy, cleared);

    /// <summary>Plays on, the ship sweeping the lower screen (or sitting among the enemies), until the screen shows the text.</summary>
    static string Until(string text, bool sweep = true)
    {
        Play.Do(sweep ? "touch 150 500" : "touch 360 1000");
        for (int i = 0; i < 80; i++)
        {
            // When sweeping, every fourth step moves the ship, alternating between x 570 (i = 0,
            // 8, 16…) and x 150 (i = 4, 12…), and the other steps wait half a second. Every step
            // ends with show, so screen is the dump taken after it. The loop waits at most 40
            // seconds, or 30 when sweeping, because a quarter of the steps move instead of
            // waiting.
            string screen = Play.Do(sweep && i % 4 == 0 ? (i % 8 == 0 ? "touch 570 500" : "touch 150 500") : "wait 0.5", "show");
            if (screen.Contains(text)) return screen;
        }
        // The failure message carries the last screen dump.
        throw new Xunit.Sdk.XunitException("never shown: " + text + Play.Do("show"));
    }

    /// <summary>
    /// Takes the first line that starts with path plus a colon, drops that prefix and joins the
    /// remaining words with single spaces. For example, "Canvas/Score:\t 120" gives "120". It
    /// throws if no line matches.
    /// </summary>
    static string Line(string screen, string path) => string.Join(" ", screen.Split('\n').First(l => l.StartsWith(path + ":"))
        .Substring(path.Length + 1).Split(new[] { ' ', '\t' }, System.StringSplitOptions.RemoveEmptyEntries));

    [Fact]
    public void CompletedLevelPaysCoinsRecordsProgressAndDoublesCoins()
    {
        Enter();
        Play.EnterLevel(1);
        string screen = Until(Complete + "Title");
        // Coins picked up after the panel opens are counted in coinsCollected but not in the saved
        // coins. So late coins are taken off the shown score at coinScore each, and added back for
        // the stars label.
        int coins = PlayerPrefsManager.GetCoins(), late = LevelManager.instance.coinsCollected - coins; // late: picked up after the end
        Assert.True(coins > 0);
        Assert.Equal(PlayerPrefsManager.GetLevelScore(1), int.Parse(Line(screen, "Canvas/Score")) - late * ScoreManager.instance.coinScore);
        Assert.Equal("Enemies killed 100 %", Line(screen, Complete + "EnemiesKilled"));
        Assert.StartsWith("Stars " + (coins + late) + "/", Line(screen, "Canvas/Stars"));
        Assert.Matches(@"^Damage \d+ %$", Line(screen, Complete + "Damage"));
        Assert.Equal(Line(screen, Complete + "Damage") != "Damage 0 %", LevelManager.instance.isPlayerDamaged);
        Assert.Contains(Complete + "NextButton", screen);
        // Clearing level 1 on Easy saves difficulty 1 and brings the stars from the 0 that Enter
        // saved up to 1.
        Assert.Equal((1, 1), (PlayerPrefsManager.GetStars(), PlayerPrefsManager.GetLevelDifficulty(1)));
        Assert.Contains("[analytics] LevelStatus Easy1 Status=Pass", Host.Lines);

        // The ship, scrolling up with the camera, picks up only the drops still above it: let them pass.
        Transform ship = GameObject.FindWithTag(DataConstants.STR_PLAYER_BODY_TAG).transform;
        // Waits up to 60 half-second steps while any collectible is above the ship or less than 2
        // units below it. This lets coinsCollected reach its final value before the coins are
        // doubled.
        for (int i = 0; i < 60 && Object.FindObjectsOfType<BaseCollectible>().Any(c => c.transform.position.y > ship.position.y - 2); i++) Play.Do("wait 0.5");
        int collected = LevelManager.instance.coinsCollected;
        screen = Play.Do("click " + Complete + "DoubleCoinsButton", "show");
        // Doubling shows twice the collected count and adds the collected count once more to the
        // saved coins.
        Assert.StartsWith("Stars " + 2 * collected + "/", Line(screen, "Canvas/Stars"));
        Assert.Equal(coins + collected, PlayerPrefsManager.GetCoins());
        Assert.Contains(Complete + "DoubleCoinEffect/Coin1", Play.Do("wait 2.1", "show"));

        screen = Play.Do("click " + Complete + "NextButton", "show");
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        Assert.Contains("Level2/Selector", screen);
        Assert.Contains("Level1/blueLeft", screen);
    }

    [Fact]
    public void AfterARestartDoubledCoinsPlayOnlyTheShownPanelsEffect()
    {
        // With this tool set before start, the level opens straight on the complete panel. The
        // finally clears the variable so later tests start without tools.
        System.Environment.SetEnvironmentVariable("GAME_TOOLS", "gametesting:skipToLevelCompleted");
        try
        {
            Enter();
            Play.EnterLevel(1);
            // Only the log lines written after this count are checked for errors.
            int seen = Host.Lines.Count;
            Play.Do("click " + Complete + "RestartButton", "click " + Complete + "DoubleCoinsButton");
            Assert.Contains(Complete + "DoubleCoinEffect/Coin1", Play.Do("wait 2.1", "show"));
            Assert.DoesNotContain(Host.Lines.Skip(seen), l => l.StartsWith("[error]"));
        }
        finally { System.Environment.SetEnvironmentVariable("GAME_TOOLS", null); }
    }

    [Fact]
    public void DeathOffersOneExtraLifeThenFails()
    {
        Enter();
        PlayerInventory.instance.AddCoins(200);
        Play.EnterLevel(1);
        // Health 1 lets the first hit kill the ship. It is set the same way again before the
        // second death.
        ReferenceManager.instance.GetPlayerHealth()._CurrentHealth = 1;
        string screen = Until("Canvas/ExtraLifePanel/CountDown: 5", false);
        Assert.Contains("Canvas/ExtraLifePanel/VideoButton", screen);
        // While the extra-life offer counts down, time runs at 0.01 instead of stopping.
        Assert.Equal(0.01f, Time.timeScale);
        screen = Play.Do("click Canvas/ExtraLifePanel/CoinButton", "show");
        Assert.Contains("Canvas/HealthSlider: slider 1/1", screen);
        Assert.DoesNotContain("ExtraLifePanel", screen);
        // Paying with coins puts time back to 1 and leaves 50 of the 200 added coins.
        Assert.Equal((1f, 50), (Time.timeScale, PlayerInventory.instance.GetCoins()));
        Assert.False(GameObject.FindWithTag(DataConstants.STR_PLAYER_BODY_TAG).GetComponent<PolygonCollider2D>().enabled);
        // Right after the revival the ship's collider is off. After 3.1 seconds it is on again,
        // and wait answers with an empty string.
        Assert.True(Play.Do("wait 3.1") == "" && GameObject.FindWithTag(DataConstants.STR_PLAYER_BODY_TAG).GetComponent<PolygonCollider2D>().enabled);

        ReferenceManager.instance.GetPlayerHealth()._CurrentHealth = 1;
        // The second death goes straight to the failed panel with no extra-life panel, so only one
        // extra life is offered.
        screen = Until("Canvas/HealthSlider: slider 0/1", false);
        Assert.Contains("Canvas/LevelFailedPanel/Title: LEVEL FAILED", screen);
        Assert.DoesNotContain("ExtraLifePanel", screen);
        Assert.Contains("[analytics] LevelStatus Easy1 Status=Fail", Host.Lines);
    }

    [Fact]
    public void PauseStopsTimeAndRestartCostsEnergy()
    {
        Enter(energy: 2);
        Play.EnterLevel(1);
        Transform cam = Camera.main.transform;
        float y = cam.position.y;
        // The camera keeps rising while the level runs, so its height works as a clock. It moves
        // before the pause, stays put for 2 s while paused and moves again after resume.
        Play.Do("wait 2", "click Canvas/PauseButton");
        Assert.True(cam.position.y > y);
        y = cam.position.y;
        Assert.Contains("Canvas/PauseMenu/ResumeButton", Play.Do("wait 2", "show"));
        Assert.Equal(y, cam.position.y);
        Play.Do("click Canvas/PauseMenu/ResumeButton", "wait 1");
        Assert.True(cam.position.y > y);

        string screen = Play.Do("click Canvas/PauseButton", "click Canvas/PauseMenu/RestartButton", "show");
        Assert.Contains("ConfirmationPanel/RestartButton", screen);
        Assert.DoesNotContain("ConfirmationPanel/MainMenuButton", screen);
        Play.Do("click Canvas/PauseMenu/ConfirmationPanel/RestartButton");
        // Confirming the restart spends one of the 2 energy, sets time back to 1 and zeroes the
        // level score.
        Assert.Equal((1, 1f, 0), (PlayerPrefsManager.GetEnergyQuantity(), Time.timeScale, ScoreManager.instance.levelScore));
        Assert.DoesNotContain("PauseMenu", Play.Do("show"));
    }

    [Fact]
    public void LevelEventsNameLevelAndDifficulty()
    {
        Enter(cleared: 1);
        Play.EnterLevel(1, "Medium");
        Play.Do("click Canvas/PauseButton", "click Canvas/PauseMenu/MainMenuButton", "click Canvas/PauseMenu/ConfirmationPanel/MainMenuButton");
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        // Keeps the text after "=" from each Medium1 status line. Only the last four are compared,
        // in order.
        string[] status = Host.Lines.Where(l => l.StartsWith("[analytics] LevelStatus Medium1")).Select(l => l.Split('=')[1]).ToArray();
        Assert.Equal(new[] { "Other", "Start", "TryAgain", "Main Menu Button Pressed" }, status.Skip(status.Length - 4));
    }

    [Theory]
    [InlineData(2, false, false)]
    [InlineData(3, false, true)]
    [InlineData(3, true, false)]
    public void EveryFourthResultShowsAnInterstitialUnlessAdsAreRemoved(int played, bool removed, bool shown)
    {
        // The played count is kept modulo 4. With 3 saved, this result wraps it to 0 and an ad
        // line appears unless ads are removed. With 2 saved, it becomes 3 and no ad shows.
        Play.Start(() => { PlayerPrefsManager.SetLevelsPlayed(played); PlayerPrefsManager.SetRemoveAdsStatus(removed); });
        // Ready is false here, and the check counts any "[ad]" line as an interstitial shown.
        AdNetwork.Ready = false;
        Play.EnterLevel(1);
        ReferenceManager.instance.GetPlayerHealth()._CurrentHealth = 1;
        Until("LEVEL FAILED", false);
        Play.Do("click Canvas/LevelFailedPanel/MainMenuButton");
        Assert.Equal(shown, Host.Lines.Any(l => l.StartsWith("[ad]")));
        Assert.Equal((played + 1) % 4, PlayerPrefsManager.GetLevelsPlayed());
    }

    [Fact]
    public void HardWithoutTheNextLevelsStarsHidesNext()
    {
        Enter(cleared: 3);
        Play.EnterLevel(1, "Hard");
        // Health 100 lets the Hard run reach the complete panel.
        ReferenceManager.instance.GetPlayerHealth()._CurrentHealth = 100;
        string screen = Until(Complete + "Title");
        Assert.DoesNotContain(Complete + "NextButton", screen);
        // The colon after RestartButton keeps this check from matching RestartButton2, which the
        // Hard panel shows instead.
        Assert.DoesNotContain(Complete + "RestartButton:", screen);
        Assert.Contains(Complete + "RestartButton2", screen);
    }
}
