using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the host does, on a fresh data folder, optionally with saved prefs.
/// </summary>
public static class Play
{
    public static void Start(Action prefs = null)
    {
        string dir = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", dir);
        Host.Reset();
        if (prefs != null)
        {
            prefs();
            PlayerPrefs.Save(); // Commands.Start reads the prefs file again
        }
        Commands.Start();
    }

    /// <summary>Starts past the first run with that energy, the levels' saved difficulties (from level 1) and stars.</summary>
    public static void StartSaved(int stars, int energy, params int[] difficulties) => Start(() =>
    {
        PlayerPrefsManager.SetFirstRun();
        PlayerPrefsManager.SetEnergyQuantity(energy);
        for (int i = 0; i < difficulties.Length; i++) PlayerPrefsManager.SetLevelDifficulty(i + 1, difficulties[i]);
        PlayerPrefsManager.SetStars(stars);
    });

    /// <summary>From the main menu: picks the level, taps play, then the difficulty.</summary>
    public static void EnterLevel(int level, string difficulty = "Easy") =>
        Do("click Canvas/LevelsMenu/Levels/Level" + level, "click Canvas/LevelsMenu/PlayButton", "click Canvas/DifficultyPanel/" + difficulty);

    /// <summary>Runs host commands, one a line, and returns what the last one answered.</summary>
    public static string Do(params string[] lines)
    {
        string answer = "";
        foreach (string line in lines) answer = Commands.Do(line);
        return answer;
    }
}
