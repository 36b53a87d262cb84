/*
 * Checks the debug tools named in the GAME_TOOLS variable: the menu fps label and economy presets,
 * level skips, spawning and health overrides, the design printout and the level-design editing
 * helpers. WithTools sets the variable only for the start and clears it in a finally, so later
 * tests run without tools. Private editor methods are reached by reflection, with
 * GUILayout.Pressed naming the button the helper sees as pressed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ToolsTests
{
    /// <summary>Starts (and enters a level) with GAME_TOOLS naming those tools.</summary>
    static void WithTools(string tools, Action start)
    {
        Environment.SetEnvironmentVariable("GAME_TOOLS", tools);
        try { start(); }
        finally { Environment.SetEnvironmentVariable("GAME_TOOLS", null); }
    }

    [Fact]
    public void MenuToolsAreMadeOnlyWhenAsked()
    {
        Play.Start();
        Assert.DoesNotContain("fps)", Play.Do("show"));
        Assert.Null(UnityEngine.Object.FindObjectOfType<EconomyTesterClass>());

        // Tools are separated by commas, and each tool's colon-separated parts carry commands and
        // key=value settings. Here coins become 900 and the rapid fire level becomes 2.
        WithTools("fps,economy:setCoins:coinsAmount=900:setRapidFireLevel:rapidFireLevel=2:setPlayerHealthLevel:playerHealthLevel=3", () => Play.Start());
        Assert.Matches(@"\nlabel: [\d.]+ ms \(\d+ fps\)", Play.Do("show"));
        Assert.Contains("\"stars\": 900", Play.Do("prefs"));
        Assert.Equal(2, PlayerPrefsManager.GetRapidFireLevel());
        Assert.Contains("[log] Player health is start of levle is 11", Host.Lines);
    }

    static void EnterLevel(int level, string tools) => WithTools(tools, () =>
    {
        // Saves 10 stars and difficulty 1 for every level before the one entered. For level 1 no
        // difficulty is saved.
        Play.StartSaved(10, 5, Enumerable.Repeat(1, level - 1).ToArray());
        Play.EnterLevel(level);
    });

    [Fact]
    public void SkipToLevelCompletedOpensTheCompletePanelAtOnce()
    {
        foreach (bool skip in new[] { false, true })
        {
            EnterLevel(1, skip ? "gametesting:skipToLevelCompleted" : "");
            // Runs once with an empty tool list and once with the skip. The complete panel and the
            // Pass event must appear only with the skip.
            Assert.Equal(skip, UnityEngine.Object.FindObjectOfType<GameplayUIManager>().levelCompletePanel.activeSelf);
            Assert.Equal(skip, Host.Lines.Contains("[analytics] LevelStatus Easy1 Status=Pass"));
        }
    }

    [Fact]
    public void SkipToBossStartsTheLastWaveAlone()
    {
        EnterLevel(5, "gametesting:skipToBoss");
        Waves waves = UnityEngine.Object.FindObjectOfType<Waves>();
        // Skipping to the boss sets the spawned wave index to the last wave, and after 3 s the
        // only enemy is the boss.
        Assert.Equal(waves.numberOfWaves - 1, GameStatistics.instance.currentWaveSpawned);
        Play.Do("wait 3");
        GameObject[] enemies = GameObject.FindGameObjectsWithTag(DataConstants.ENEMY_TAG);
        Assert.Single(enemies);
        Assert.NotNull(enemies[0].GetComponent<BossEnemy>());
    }

    [Fact]
    public void StopSpawningInfiniteHealthAndGameSpeed()
    {
        EnterLevel(1, "gametesting:stopEnemySpawning:infinitehealth:gameSpeed=2");
        Play.Do("wait 3");
        // A wave index of -1 means no wave has started. Health holds at 10000 and time runs at
        // twice normal speed.
        Assert.Equal(-1, UnityEngine.Object.FindObjectOfType<Waves>()._currentWaveIndex);
        Assert.Equal(10000, UnityEngine.Object.FindObjectOfType<PlayerHealth>()._CurrentHealth);
        Assert.Equal(2, Time.timeScale);
    }

    [Fact]
    public void LevelDesignHelpersEditTheWaves()
    {
        Play.Start();
        LevelDefinition level = Resources.Load<LevelDesign>(DataConstants.LEVEL_DESIGN_ASSET_PATH).levels[0];
        int waves = level.waves.Count, enemies = level.EnemyCount();
        level.AddWave();
        Assert.Equal(waves + 1, level.waves.Count);
        Assert.Equal(enemies, level.EnemyCount());

        // The counts trace as follows. Invoking on index waves, the added last wave, leaves
        // waves+1. Index 0 gives waves+2, with a separate copy that has the same prefab and count.
        // A repeat with no new press changes nothing. After another AddWave, a press at index
        // waves+1 gives waves+4.
        MethodInfo end = typeof(LevelDefinition).GetMethod("OnEndListElementGUI", BindingFlags.Instance | BindingFlags.NonPublic);
        GUILayout.Pressed = "Duplicate Wave";
        end.Invoke(level, new object[] { waves });
        Assert.Equal(waves + 1, level.waves.Count);
        end.Invoke(level, new object[] { 0 });
        Assert.Equal(waves + 2, level.waves.Count);
        Assert.NotSame(level.waves[0], level.waves[1]);
        Assert.Equal(level.waves[0].prefab, level.waves[1].prefab);
        Assert.Equal(enemies + level.waves[0].count, level.EnemyCount());
        end.Invoke(level, new object[] { 0 });
        Assert.Equal(waves + 2, level.waves.Count);
        level.AddWave();
        GUILayout.Pressed = "Duplicate Wave";
        end.Invoke(level, new object[] { waves + 1 });
        Assert.Equal(waves + 4, level.waves.Count);
    }

    [Fact]
    public void ChangingTheQuantityOfAnAngledWaveKeepsASlotPerEnemy()
    {
        Play.Start();
        WaveParameters angled = Resources.Load<LevelDesign>(DataConstants.LEVEL_DESIGN_ASSET_PATH).levels[1].waves
            .First(w => w.movementMode == MovementMode.LinearAtAngle);
        Vector2[] positions = angled.positions;
        // Raising count by one and resizing must keep the existing positions and append one zero
        // vector.
        angled.count = positions.Length + 1;
        typeof(WaveParameters).GetMethod("SetPositionsArraySizeForImmovable", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(angled, null);
        Assert.Equal(positions.Concat(new[] { Vector2.zero }), angled.positions);
    }

    [Fact]
    public void DesignToolPrintsWhatTheLevelListDraws()
    {
        EnterLevel(1, "design");
        // The design tool prints ten "[design] Level# " lines, and level 1's line reads 3 waves, 8
        // enemies and 14 s.
        Assert.Equal(10, Host.Lines.Count(l => l.StartsWith("[design] Level# ")));
        Assert.Contains("[design] Level# 1 Total Waves: 3 || Enemies: 8 || Approx Time: 0min & 14s", Host.Lines);
    }

    [Fact]
    public void ApproxTimeAddsUpTheWaves()
    {
        var design = ScriptableObject.CreateInstance<LevelDesign>();
        design.levels = new List<LevelDefinition> { new LevelDefinition { waves = new List<WaveParameters> {
            new WaveParameters { startWait = 2, count = 5, inbetweenWait = 1, nextAfterTime = 3 },
            new WaveParameters { count = 1 } } } };
        MethodInfo time = typeof(LevelDesign).GetMethod("CalculateApproxTime", BindingFlags.Instance | BindingFlags.NonPublic);
        // The expected 9.3 comes from the first wave's startWait, count, inbetweenWait and
        // nextAfterTime plus a second wave that sets only count 1. It is compared to 3 decimal
        // places.
        Assert.Equal(9.3f, (float)time.Invoke(design, new object[] { 0 }), 3);
    }
}
