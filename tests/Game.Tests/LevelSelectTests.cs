/*
 * Checks the level menu: the unlock panel of a locked level, entering level 1 on Easy, and buying
 * energy from the refill panel both in the menu and after a failed level. It also checks how saved
 * progress locks levels and colours the stars and difficulty buttons.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelSelectTests
{
    const string Level = "Canvas/LevelsMenu/Levels/Level";
    const string PlayButton = "click Canvas/LevelsMenu/PlayButton";

    /// <summary>
    /// Collects the child names under one level button whose screen line contains part. A line such
    /// as Canvas/LevelsMenu/Levels/Level1/greyCentre: ... splits on '/' and ':' into Canvas,
    /// LevelsMenu, Levels, Level1, greyCentre, so item 4 is the child. The trailing slash keeps
    /// Level1 from matching Level10, and no match gives an empty string.
    /// </summary>
    static string Shown(string screen, int level, string part) => string.Join(" ", screen.Split('\n')
        .Where(l => l.StartsWith(Level + level + "/") && l.Contains(part)).Select(l => l.Split('/', ':')[4]));

    [Fact]
    public void LockedLevelShowsTheStarsItLacks()
    {
        Play.Start();
        string screen = Play.Do("click " + Level + "3", PlayButton, "show");
        Assert.Contains("Canvas/LevelUnlock/LevelNumber: LEVEL 3", screen);
        Assert.Contains("Canvas/LevelUnlock/Condition: ADDITIONAL STARS 2", screen);
        Assert.DoesNotContain("PlayButton", screen);
    }

    [Fact]
    public void EasyOnLevelOneOpensTheLevel()
    {
        Play.Start();
        Play.EnterLevel(1);
        Assert.Equal("ModelLevel", SceneManager.GetActiveScene().name);
        Assert.Equal(1, UIManager.instance.levelButton);
        Assert.Equal(UIManager.GameplayDifficulty.Easy, UIManager.instance.gameplayDifficulty);
        Assert.Contains("[analytics] LevelStatus Easy1 Status=Start", Host.Lines);
    }

    [Fact]
    public void RefillBuysEnergyInMenuAndLevelThenOffersTheShop()
    {
        Play.Start();
        PlayerInventory.instance.AddCoins(1100);
        PlayerPrefsManager.SetEnergyQuantity(0);
        Play.Do(PlayButton, "click Canvas/RefillPanel/BuyOption");
        // 1100 coins less one purchase leave 600, so a refill here costs 500 coins and sets energy
        // to 5.
        Assert.Equal((600, 5), (PlayerPrefsManager.GetCoins(), PlayerPrefsManager.GetEnergyQuantity()));
        Play.Do(PlayButton, "click Canvas/DifficultyPanel/Easy");
        PlayerPrefsManager.SetEnergyQuantity(0);
        ReferenceManager.instance.GetPlayerHealth()._CurrentHealth = 1;
        Play.Do("touch 360 1000"); // among the enemies, till the extra-life offer passes and the level fails
        // Waits in half-second steps, at most 40 seconds in all, until the failed panel appears.
        for (int i = 0; i < 80 && !GameObject.Find("Canvas/LevelFailedPanel"); i++) Play.Do("wait 0.5");
        int coins = PlayerPrefsManager.GetCoins(); // 600 and the level's
        Play.Do("click Canvas/LevelFailedPanel/RefillButton", "click Canvas/RefillPanel/BuyOption");
        Assert.Equal((coins - 500, 5), (PlayerPrefsManager.GetCoins(), PlayerPrefsManager.GetEnergyQuantity()));
        Assert.Null(GameObject.Find("Canvas/LevelFailedPanel")); // the level starts again
        // Reopens the refill panel by hand; Find on the canvas's transform reaches the child even
        // while it is inactive.
        GameObject.Find("Canvas").transform.Find("RefillPanel").gameObject.SetActive(true);
        Assert.DoesNotContain("BuyOption", Play.Do("wait 0.1", "show"));
        Play.Do("click Canvas/RefillPanel/ShopOption");
        Assert.Equal("Store", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void StarsUnlockLevelsUpToTheirCount()
    {
        Play.StartSaved(3, 5);
        string screen = Play.Do("show");
        // Level 5 is the only one showing a Lock child; an empty string means no such child is
        // shown.
        Assert.Equal(new[] { "", "", "", "", "Lock" }, Enumerable.Range(1, 5).Select(n => Shown(screen, n, "Lock")));
        Assert.Contains("DifficultyPanel", Play.Do("click " + Level + "4", PlayButton, "show"));
    }

    [Fact]
    public void SavedDifficultyColoursStarsAndEnablesDifficulties()
    {
        Play.StartSaved(6, 5, 1, 2, 3, 5);
        string screen = Play.Do("show");
        Assert.Equal("greyCentre greyRight blueLeft", Shown(screen, 1, "Star"));
        Assert.Equal("greyRight blueLeft blueCentre", Shown(screen, 2, "Star"));
        Assert.Equal("goldenLeft goldenCentre goldenRight", Shown(screen, 3, "Star"));
        Assert.Equal("greyLeft greyCentre greyRight", Shown(screen, 4, "Star"));
        Assert.Contains(Level + "3: image LevelGolden", screen);
        screen = Play.Do("click " + Level + "2", PlayButton, "show");
        Assert.Contains("Hard: button [on]", screen);
        Assert.Contains("Medium/Cleared", screen);
        Assert.DoesNotContain("Hard/Cleared", screen);
    }
}
