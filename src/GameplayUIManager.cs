using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level scene's screens: the result panels with their stats lines, the boss warning, the
/// extra-life offer and the player's health slider. It also records a cleared level.
/// </summary>
public class GameplayUIManager : MonoBehaviour
{
    /// <summary>
    /// StarsRequired[i] is the star total needed to unlock level i + 1, as in levelUnlockConditions.
    /// DisableNextButton reads the entry after the current level, so level 10 needs an 11th entry.
    /// </summary>
    public int[] StarsRequired;

    public GameObject levelCompletePanel;
    public GameObject levelFailedPanel;
    public GameObject extraLifePanel;
    public GameObject bossText;

    public Text enemyStatsText;
    public Text damageStatsText;
    public Text coinsStatsText;

    public Slider playerHealthSlider;

    /// <summary>
    /// Real seconds the extra-life offer stays open, matching the panel's 5 s countdown.
    /// </summary>
    public float extraLifeWaitTime = 5f;
    /// <summary>
    /// Coins an extra life costs instead of a video. The offer needs more than this many.
    /// </summary>
    public int extraLifePrice = 150;

    /// <summary>
    /// Every listener attached here has a matching detach in OnDisable.
    /// </summary>
    private void OnEnable()
    {
        EventHub.AttachListener(DataConstants.BOSS_DEATH_GAMEOVER_EVENT_KEY, ShowLevelComplete);
        EventHub.AttachListener(DataConstants.PLAYER_DEATH_GAMEOVER_EVENT_KEY, ShowLevelFailed);
        EventHub.AttachListener(DataConstants.SHOW_BOSS_TEXT_EVENT_KEY, ShowBossText);
        EventHub.AttachListener(DataConstants.HIDE_BOSS_TEXT_EVENT_KEY, HideBossText);
        EventHub.AttachListener(DataConstants.SHOW_EXTRA_LIFE_BUTTON_EVENT_KEY, ShowExtraLifePanel);
        EventHub.AttachListener(DataConstants.HIDE_EXTRA_LIFE_BUTTON_EVENT_KEY, HideExtraLifePanel);
        EventHub.AttachListener(DataConstants.HEALTH_SLIDER_VALUE_CHANGE_EVENT_KEY, UpdateHealthSlider);
        EventHub.AttachListener(DataConstants.DOUBLE_COINS_EVENT_KEY, DoubleCoins);
    }

    private void OnDisable()
    {
        EventHub.DetachListener(DataConstants.BOSS_DEATH_GAMEOVER_EVENT_KEY, ShowLevelComplete);
        EventHub.DetachListener(DataConstants.PLAYER_DEATH_GAMEOVER_EVENT_KEY, ShowLevelFailed);
        EventHub.DetachListener(DataConstants.SHOW_BOSS_TEXT_EVENT_KEY, ShowBossText);
        EventHub.DetachListener(DataConstants.HIDE_BOSS_TEXT_EVENT_KEY, HideBossText);
        EventHub.DetachListener(DataConstants.SHOW_EXTRA_LIFE_BUTTON_EVENT_KEY, ShowExtraLifePanel);
        EventHub.DetachListener(DataConstants.HIDE_EXTRA_LIFE_BUTTON_EVENT_KEY, HideExtraLifePanel);
        EventHub.DetachListener(DataConstants.HEALTH_SLIDER_VALUE_CHANGE_EVENT_KEY, UpdateHealthSlider);
        EventHub.DetachListener(DataConstants.DOUBLE_COINS_EVENT_KEY, DoubleCoins);
    }

    /// <summary>
    /// LevelManager.ShowEnemyStats writes both lines, e.g. "Enemies killed 77 %" and "Damage 69 %".
    /// </summary>
    public void SetPercentageStats(string enemy, string damage)
    {
        enemyStatsText.text = enemy;
        damageStatsText.text = damage;
    }

    /// <summary>
    /// LevelManager writes the stars line, collected over spawned, e.g. "Stars 3/10".
    /// </summary>
    public void SetCoinsStats(string coins)
    {
        coinsStatsText.text = coins;
    }

    void ShowLevelComplete()
    {
        ShowResults();
        RecordLevelCleared();
        SendLevelPassAnalytics();
        levelCompletePanel.SetActive(true);
    }

    void ShowLevelFailed()
    {
        ShowResults();
        SendLevelFailAnalytics();
        levelFailedPanel.SetActive(true);
    }

    /// <summary>
    /// Fills the stats lines and puts the level's coins into the inventory. The Stars line stays as
    /// OnCoinCollection wrote it: SET_COINS_TEXT doubles it, so only DoubleCoins raises that.
    /// </summary>
    void ShowResults()
    {
        EventHub.TriggerEvent(DataConstants.SHOW_ENEMY_STATS_EVENT_KEY);
        EventHub.TriggerEvent(DataConstants.ADD_COINS_COLLECTED_EVENT_KEY);
    }

    /// <summary>
    /// The double-coins video pays the level's coins a second time.
    /// </summary>
    void DoubleCoins()
    {
        EventHub.TriggerEvent(DataConstants.SET_COINS_TEXT_EVENT_KEY);
        EventHub.TriggerEvent(DataConstants.ADD_COINS_COLLECTED_EVENT_KEY);
    }

    /// <summary>
    /// LevelsCompleted keeps the highest level cleared. The stored difficulty is how many
    /// difficulties are cleared (Easy 1, Medium 2, Hard 3) and is never lowered; each level's stars
    /// equal it, so the star total grows by the difference. Clearing Medium after Easy adds 1.
    /// </summary>
    void RecordLevelCleared()
    {
        int level = UIManager.instance.levelButton;
        if (GameStatistics.instance.GetStat(GameStatistics.Stat.LevelsCompleted) < level)
        {
            EventParser.instance.SetStat(GameStatistics.Stat.LevelsCompleted, level);
        }

        int clearedDifficulty = (int)UIManager.instance.gameplayDifficulty + 1;
        int storedDifficulty = PlayerPrefsManager.GetLevelDifficulty(level);
        if (clearedDifficulty > storedDifficulty)
        {
            PlayerPrefsManager.SetLevelDifficulty(level, clearedDifficulty);
            PlayerPrefsManager.SetStars(PlayerPrefsManager.GetStars() + clearedDifficulty - storedDifficulty);
        }
    }

    void SendLevelPassAnalytics()
    {
        int level = UIManager.instance.levelButton;
        if (UIManager.instance.gameplayDifficulty == UIManager.GameplayDifficulty.Easy)
        {
            GameAnalyticsManager.instance.OnLevelPass(level);
        }
        if (UIManager.instance.gameplayDifficulty == UIManager.GameplayDifficulty.Medium)
        {
            GameAnalyticsManager.instance.OnLevelPassMedium(level);
        }
        if (UIManager.instance.gameplayDifficulty == UIManager.GameplayDifficulty.Hard)
        {
            GameAnalyticsManager.instance.OnLevelPassHard(level);
        }
    }

    void SendLevelFailAnalytics()
    {
        int level = UIManager.instance.levelButton;
        if (UIManager.instance.gameplayDifficulty == UIManager.GameplayDifficulty.Easy)
        {
            GameAnalyticsManager.instance.OnLevelFail(level);
        }
        if (UIManager.instance.gameplayDifficulty == UIManager.GameplayDifficulty.Medium)
        {
            GameAnalyticsManager.instance.OnLevelFailMedium(level);
        }
        if (UIManager.instance.gameplayDifficulty == UIManager.GameplayDifficulty.Hard)
        {
            GameAnalyticsManager.instance.OnLevelFailHard(level);
        }
    }

    void ShowBossText()
    {
        bossText.SetActive(true);
    }

    void HideBossText()
    {
        bossText.SetActive(false);
    }

    void ShowExtraLifePanel()
    {
        extraLifePanel.SetActive(true);
        StartCoroutine(WaitForExtraLife());
    }

    void HideExtraLifePanel()
    {
        extraLifePanel.SetActive(false);
    }

    /// <summary>
    /// Real time, because the game runs at 0.01 speed meanwhile. The wait ends early once the
    /// extra life is taken. The player is called directly: its own listener is detached while its
    /// ship is hidden. It revives the ship if the extra life was taken, otherwise the ship explodes
    /// and the level fails.
    /// </summary>
    IEnumerator WaitForExtraLife()
    {
        float waited = 0f;
        while (waited < extraLifeWaitTime && !UIManager.instance.isExtraLifeButtonPressed)
        {
            waited += Time.unscaledDeltaTime;
            yield return null;
        }
        ReferenceManager.instance.GetPlayerHealth().WaitCompletedForExtraLife();
    }

    /// <summary>
    /// The coin button of the extra-life offer (the video button goes through AdController).
    /// </summary>
    public void BuyExtraLifeWithCoins()
    {
        PlayerInventory.instance.SubtractCoins(extraLifePrice);
        UIManager.instance.ExtraLifeButtonPressed();
    }

    /// <summary>
    /// The slider runs from 0 to 1 and shows the player's health as a fraction of its maximum.
    /// </summary>
    void UpdateHealthSlider()
    {
        playerHealthSlider.value = ReferenceManager.instance.GetPlayerHealth().GetCurrentHealthScale();
    }
}
