using UnityEngine;

/// <summary>
/// Level-scene writer of the game statistics. Each change is saved at once, and
/// GameStatistics.GetStat reads it back.
/// </summary>
public class EventParser : MonoBehaviour
{
    public static EventParser instance;

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Adds amount to the saved value, e.g. one more enemy killed.
    /// </summary>
    public void AddStat(GameStatistics.Stat stat, int amount)
    {
        int[] stats = GameStatistics.LoadStats();
        stats[(int)stat] += amount;
        GameStatistics.SaveStats(stats);
    }

    /// <summary>
    /// Replaces the saved value, e.g. the highest level played.
    /// </summary>
    public void SetStat(GameStatistics.Stat stat, int value)
    {
        int[] stats = GameStatistics.LoadStats();
        stats[(int)stat] = value;
        GameStatistics.SaveStats(stats);
    }
}
