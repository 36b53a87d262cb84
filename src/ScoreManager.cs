using UnityEngine;

/// <summary>
/// Persistent singleton (DontDestroyOnLoad) that keeps the running level's score. It must wake
/// before UIManager, whose Awake resets levelScore. Every increase raises SET_SCORE_EVENT_KEY so
/// the score text follows.
/// </summary>
public class ScoreManager : MonoBehaviour
{
    public static ScoreManager instance = null;

    public int levelScore;

    /// <summary>
    /// Points per point of a killed enemy's maximum health: 10 makes a 15-health enemy worth 150.
    /// </summary>
    public float enemyScoreMultiplier = 10;

    /// <summary>
    /// Points per coin picked up.
    /// </summary>
    public int coinScore = 10;

    /// <summary>
    /// Points per point of health the player still has when the level is completed.
    /// </summary>
    public float healthRemainingScoreMultiplier = 100;

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
    }

    public int LevelScore()
    {
        return levelScore;
    }

    public void IncreaseEnemyDeathScore(float maxHealth)
    {
        AddScore((int)(maxHealth * enemyScoreMultiplier));
    }

    /// <summary>
    /// A boss scores like any enemy, by its (much larger) maximum health.
    /// </summary>
    public void IncreaseBossDeathScore(float maxHealth)
    {
        IncreaseEnemyDeathScore(maxHealth);
    }

    public void IncreaseCoinCollectedScore()
    {
        AddScore(coinScore);
    }

    public void IncreaseHealthRemainingScore(float health)
    {
        AddScore((int)(health * healthRemainingScoreMultiplier));
    }

    void AddScore(int points)
    {
        levelScore += points;
        EventHub.TriggerEvent(DataConstants.SET_SCORE_EVENT_KEY);
    }

    /// <summary>
    /// Adds the level's score to the saved total and keeps it as the level's best when it beats
    /// the saved one. Best scores are kept for levels 1 to 5 only (PlayerPrefsManager).
    /// </summary>
    public void UpdateTotalScore()
    {
        PlayerPrefsManager.SetTotalScore(PlayerPrefsManager.GetTotalScore() + levelScore);
        int levelNumber = LevelManager.instance.levelNumber;
        if (levelScore > PlayerPrefsManager.GetLevelScore(levelNumber))
        {
            PlayerPrefsManager.SetLevelScore(levelScore, levelNumber);
        }
    }
}
