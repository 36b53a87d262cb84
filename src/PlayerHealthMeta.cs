using UnityEngine;

/// <summary>
/// Health the player's ship gets on top of its base health, one entry per health upgrade level
/// (index 0 is the level before any upgrade).
/// </summary>
public class PlayerHealthMeta : ScriptableObject
{
    public float[] healthForLevel;

    public float GetPlayerHealthForLevel(int level)
    {
        return healthForLevel[level];
    }
}
