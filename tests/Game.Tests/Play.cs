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
    public static void Start(Action<string> prefs = null)
    {
        string dir = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", dir);
        Host.Reset();
        prefs?.Invoke(dir);
        Commands.Start();
    }

    /// <summary>Runs host commands, one a line, and returns what the last one answered.</summary>
    public static string Do(params string[] lines)
    {
        string answer = "";
        foreach (string line in lines) answer = Commands.Do(line);
        return answer;
    }
}
