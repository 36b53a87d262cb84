using UnityEngine;

/// <summary>
/// Persistent singleton (DontDestroyOnLoad) that reads the saved game statistics, plus the
/// attempt and wave counters of the running session. EventParser writes the statistics.
/// </summary>
public class GameStatistics : MonoBehaviour
{
    public static GameStatistics instance = null;

    /// <summary>
    /// Replays of the same level chosen in a row, counted by UIManager.LoadGameLevelNo.
    /// </summary>
    public int noOfAttempts;

    /// <summary>
    /// Index of the last wave Waves started.
    /// </summary>
    public int currentWaveSpawned;

    /// <summary>
    /// Saved as one space-separated line of numbers in this order, e.g. "2 3 140 97 25 1".
    /// </summary>
    public enum Stat
    {
        LevelsCompleted,
        LevelsPlayed,
        EnemySpawns,
        EnemyKills,
        TotalCoins,
        BossesDefeated
    }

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

    /// <summary>
    /// Read from the saved statistics on every call, so it always shows EventParser's last write.
    /// A statistic never saved reads 0.
    /// </summary>
    public int GetStat(Stat stat)
    {
        return LoadStats()[(int)stat];
    }

    /// <summary>
    /// The saved statistics, one entry per Stat. Nothing saved yet (an empty string) gives all 0.
    /// </summary>
    public static int[] LoadStats()
    {
        int[] stats = new int[System.Enum.GetValues(typeof(Stat)).Length];
        string saved = PlayerPrefsManager.GetStatistics();
        if (!string.IsNullOrEmpty(saved))
        {
            string[] values = saved.Split(' ');
            for (int i = 0; i < values.Length && i < stats.Length; i++)
            {
                stats[i] = int.Parse(values[i]);
            }
        }
        return stats;
    }

    public static void SaveStats(int[] stats)
    {
        PlayerPrefsManager.SetStatistics(string.Join(" ", stats));
    }
}
