/*
 * Tracks one level's play: enemy spawns and kills, coins spawned and collected, pause state and
 * player damage, fed mostly by events attached in OnEnable. Counts go to the statistics parser as
 * they arrive, and ShowEnemyStats and the coin methods turn them into text for the gameplay UI.
 * LevelCompleted and LevelFailed update the score, raise game-over events and advance a
 * levels-played counter that sets showInterstitial on every fourth finish, which the game-over
 * panel reads. playerHealth must be set, in the inspector or through the player-health reference
 * event, before the stats or completion run.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Events;

public class LevelManager : MonoBehaviour
{
    public static LevelManager instance = null;
    [SerializeField]
    private GameplayUIManager gamePlayUIManager;
    public PlayerHealth playerHealth;
    private bool isGamePaused;
    public int coinsCollected;
    public EventParser eventParser;
    public int levelNumber;

    public int EnemiesKilled;
    private int EnemiesSpawned;

    public int PlayerDamaged;

    private string enemyPercentageString;
    public int enemyPercentage;
    private string playerDamagePercentageString;
    private string coins;
    private int coinsSpawned;
    public int coinsPercentage;
    public bool isPlayerDamaged;
    public Text collectedCoinText;

    public PlayerSpwanManager _palyerSpawnManger;

    public GameObject _shield, _healthCollectible, _powerUpReward, _rapidFire;

    public bool showInterstitial;

    public bool _checkForPlayerEntryBehaviour = true;

    private void Awake()
    {
        collectedCoinText.text = "0";
        // When no instance is set, the scene is searched rather than taking this object, and a log
        // is written if nothing is found; a manager waking while one is set destroys its own
        // object.
        if (instance == null)
        {
            instance = FindObjectOfType<LevelManager>();
            if (instance == null)
            {
                Debug.Log("No instance of Level Manager found in scene");
            }
        }
        else if (instance != null)
        {
            Destroy(gameObject);
        }
        isGamePaused = false;
    }

    public void die()
    {
        playerHealth.Die();
    }

    private void FindPlayer()
    {
        playerHealth = ReferenceManager.instance.GetPlayerHealth();
        // The first-wave event is raised right after the reference is stored, so its handlers can
        // rely on playerHealth.
        EventHub.TriggerEvent(DataConstants.FIRST_WAVE_SPAWN);
    }

    public void ChangePlayerEntryBehaviourForExtraLife()
    {
        _checkForPlayerEntryBehaviour = false;
    }

    void Start()
    {
        showInterstitial = false;
        EnemiesKilled = 0;
        EnemiesSpawned = 0;
        coinsCollected = 0;
        SetLevelPlayedStatistic();
        UIManager.instance.gameplayState = UIManager.GameplayState.Playing;
    }

    public void EnemySpawned()
    {
        EnemiesSpawned++;
        eventParser.AddStat(GameStatistics.Stat.EnemySpawns, 1);
    }

    public void EnemyKilled()
    {
        EnemiesKilled++;
        eventParser.AddStat(GameStatistics.Stat.EnemyKills, 1);
    }

    public void CoinsSpawned()
    {
        coinsSpawned++;
    }

    public void ShowEnemyStats()
    {
        // Integer percent with a guard for zero spawns: 7 kills of 9 spawns gives 700 / 9 = 77.
        enemyPercentage = EnemiesSpawned > 0 ? (EnemiesKilled * 100) / EnemiesSpawned : 0;
        enemyPercentageString = "\t  Enemies killed \t\t  " + enemyPercentage + " %";
        // Damage is the share of max health lost, truncated: max 13 and current 9.5 give 3.5 * 100
        // / 13 = 26.9, stored as 26.
        PlayerDamaged = (int)((playerHealth._MaxHealth - playerHealth._CurrentHealth) * 100 / playerHealth._MaxHealth);
        if ((playerHealth._MaxHealth - playerHealth._CurrentHealth) > 0)
        {
            isPlayerDamaged = true;
        }
        else
        {
            isPlayerDamaged = false;
        }
        playerDamagePercentageString = "\t  Damage\t\t\t\t\t\t  " + PlayerDamaged + " %";
        gamePlayUIManager.SetPercentageStats(enemyPercentageString, playerDamagePercentageString);
    }

    private void OnEnable()
    {
        EventHub.AttachListener(DataConstants.PLAYER_HEALTH_REFERENCE_EVENT_KEY, FindPlayer);
        EventHub.AttachListener(DataConstants.STR_EVENT_GAME_PAUSED, SetGamePaused);
        EventHub.AttachListener(DataConstants.STR_EVENT_GAME_UNPAUSED, SetGameUnpaused);
        EventHub.AttachListener(DataConstants.ENEMY_SPAWNED_EVENT_KEY, EnemySpawned);
        EventHub.AttachListener(DataConstants.ENEMY_KILLED_EVENT_KEY, EnemyKilled);
        EventHub.AttachListener(DataConstants.SHOW_ENEMY_STATS_EVENT_KEY, ShowEnemyStats);
        EventHub.AttachListener(DataConstants.COINS_SPAWNED_EVENT_KEY, CoinsSpawned);
        EventHub.AttachListener(DataConstants.LEVEL_COMPLETED_EVENT_KEY, LevelCompleted);
        EventHub.AttachListener(DataConstants.LEVEL_FAILED_EVENT_KEY, LevelFailed);
        EventHub.AttachListener(DataConstants.SET_COINS_TEXT_EVENT_KEY, SetCoinsText);
    }

    private void SetGameUnpaused()
    {
        isGamePaused = false;
    }

    private void SetGamePaused()
    {
        isGamePaused = true;
    }

    private void OnDisable()
    {
        // Each listener attached in OnEnable is detached here, so the event hub stops calling a
        // disabled manager.
        EventHub.DetachListener(DataConstants.PLAYER_HEALTH_REFERENCE_EVENT_KEY, FindPlayer);
        EventHub.DetachListener(DataConstants.SHOW_ENEMY_STATS_EVENT_KEY, ShowEnemyStats);
        EventHub.DetachListener(DataConstants.STR_EVENT_GAME_PAUSED, SetGamePaused);
        EventHub.DetachListener(DataConstants.STR_EVENT_GAME_UNPAUSED, SetGameUnpaused);
        EventHub.DetachListener(DataConstants.ENEMY_SPAWNED_EVENT_KEY, EnemySpawned);
        EventHub.DetachListener(DataConstants.ENEMY_KILLED_EVENT_KEY, EnemyKilled);
        EventHub.DetachListener(DataConstants.COINS_SPAWNED_EVENT_KEY, CoinsSpawned);
        EventHub.DetachListener(DataConstants.LEVEL_COMPLETED_EVENT_KEY, LevelCompleted);
        EventHub.DetachListener(DataConstants.LEVEL_FAILED_EVENT_KEY, LevelFailed);
        EventHub.DetachListener(DataConstants.SET_COINS_TEXT_EVENT_KEY, SetCoinsText);
    }

    public void OnCoinCollection()
    {
        coinsCollected++;
        collectedCoinText.text = coinsCollected.ToString();
        ScoreManager.instance.IncreaseCoinCollectedScore();
        // The stars line shows collected over spawned, for example 4/10.
        coins = "\t\tStars\t\t\t\t  " + coinsCollected + "/" + coinsSpawned + " ";
        gamePlayUIManager.SetCoinsStats(coins);
        eventParser.AddStat(GameStatistics.Stat.TotalCoins, 1);
        AudioManager.instance.PlayCoinCollectibleSound();
    }

    public void SetCoinsText()
    {
        // This version shows twice the collected count, so 4 collected of 10 spawned displays
        // 8/10.
        coins = "\t\tStars\t\t\t\t  " + coinsCollected * 2 + "/" + coinsSpawned + " ";
        gamePlayUIManager.SetCoinsStats(coins);
    }

    public void LevelCompleted()
    {
        ScoreManager.instance.IncreaseHealthRemainingScore(playerHealth._CurrentHealth);
        ScoreManager.instance.UpdateTotalScore();
        // Integer division with a zero guard: 4 coins of 10 gives 40.
        coinsPercentage = coinsSpawned > 0 ? (coinsCollected * 100) / coinsSpawned : 0;
        EventHub.TriggerEvent(DataConstants.BOSS_DEATH_GAMEOVER_EVENT_KEY);
        EventHub.TriggerEvent(DataConstants.STOP_DAMAGE_BOSS_DEATH_EVENT_KEY);
        // The levels-played counter cycles 0, 1, 2, 3: a finish at 3 resets it to 0 and, unless
        // ads were removed, flags an interstitial, so every fourth finished level shows one.
        // LevelFailed shares the same counter.
        int val = PlayerPrefsManager.GetLevelsPlayed();
        if(val < 3)
        {
            val++;
            PlayerPrefsManager.SetLevelsPlayed(val);
        }
        else
        {
            val = 0;
            PlayerPrefsManager.SetLevelsPlayed(val);
            if(!PlayerPrefsManager.GetRemoveAdsStatus())
            {
                showInterstitial = true;
            }
        }
    }

    public void LevelFailed()
    {
        ScoreManager.instance.UpdateTotalScore();
        EventHub.TriggerEvent(DataConstants.PLAYER_DEATH_GAMEOVER_EVENT_KEY);
        int val = PlayerPrefsManager.GetLevelsPlayed();
        if (val < 3)
        {
            val++;
            PlayerPrefsManager.SetLevelsPlayed(val);
        }
        else
        {
            val = 0;
            PlayerPrefsManager.SetLevelsPlayed(val);
            if (!PlayerPrefsManager.GetRemoveAdsStatus())
            {
                showInterstitial = true;
            }
        }
    }

    /// <summary>
    /// Read-only view of the pause flag, which changes only through the pause and unpause events.
    /// </summary>
    public bool IsGamePaused
    {
        get
        {
            return isGamePaused;
        }
    }

    void SetLevelPlayedStatistic()
    {
        levelNumber = UIManager.instance.levelButton;
        // LevelsPlayed only grows: it is raised to this level number when lower, so replaying an
        // earlier level leaves it unchanged.
        if (GameStatistics.instance.GetStat(GameStatistics.Stat.LevelsPlayed) < levelNumber)
            EventParser.instance.SetStat(GameStatistics.Stat.LevelsPlayed, levelNumber);
    }
}
