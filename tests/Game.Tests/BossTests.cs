/*
 * Drives level 5 frame by frame from the boss wave to the boss's death. It checks the entrance
 * warning, the order and health bands in which the boss's guns appear, and the rewards and saved
 * score after it falls. A second test checks the behaviour manager on its own: it picks a
 * behaviour by health cut-off and alternates between behaviours that share one.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class BossTests
{
    [Fact]
    public void BossEntersInvincibleSwitchesGunsAtCutOffsAndItsDeathCompletesLevelFive()
    {
        Play.Start();
        UIManager.instance.LoadGameLevelNo(5);
        Host.Step();
        Waves waves = Object.FindObjectOfType<Waves>();
        waves._currentWaveIndex = waves.WaveParams.Length - 2; // as GameTesting's skip to boss: the boss wave comes first
        Host.Step();
        waves.totalEnemies = 1;

        string screen = Play.Do("wait 3.5", "show");
        Assert.Contains("Canvas/BossWarning: WARNING! BOSS APPROACHING", screen);
        Assert.Contains("Boss(Clone)/HealthBar(Clone)/Bar: slider 1/1", screen);
        Assert.Contains("[sound] oneshot Audio/enemyHurt", Host.Lines);
        BossEnemy boss = Object.FindObjectOfType<BossEnemy>();
        Assert.Equal(300f, boss._MaxHealth);

        var firstSeen = new List<(string gun, float health, float time)>();
        float time = 0, homingStopped = 0;
        // Runs at most 90 simulated seconds, one 1/60 s step per pass, so a boss that never dies
        // fails the later asserts instead of hanging the test.
        while (boss.gameObject.activeSelf && time < 90)
        {
            UbhShotCtrl gun = boss.GetComponentsInChildren<UbhShotCtrl>().FirstOrDefault();
            // Records a gun only on its first appearance, with the boss's health scale and the
            // elapsed time at that moment, so firstSeen lists the guns in switching order.
            if (gun && firstSeen.All(s => s.gun != gun.name)) firstSeen.Add((gun.name, boss.GetCurrentHealthScale(), time));
            // This is overwritten on every frame the HomingGun is out, so it ends as the last time
            // the homing gun was seen.
            if (gun && gun.name == "HomingGun") homingStopped = time;
            Host.Step();
            time += 1 / 60f;
        }
        Assert.Contains("[log] Boss Enemy: Switching from : Entrance to : Fighting", Host.Lines);
        Assert.DoesNotContain("BossWarning", Play.Do("show"));
        Assert.Equal(new[] { "SpreadGun", "HomingGun", "RageGun" }, firstSeen.Select(s => s.gun));
        Assert.InRange(firstSeen[0].health, 0.7f, 1f);
        Assert.InRange(firstSeen[1].health, 0.4f, 0.7f);
        Assert.InRange(firstSeen[2].health, 0f, 0.4f);
        Assert.True(firstSeen[2].time - homingStopped > 4f); // the wings open and it takes the stay path first

        Assert.True(Object.FindObjectOfType<GameplayUIManager>().levelCompletePanel.activeSelf);
        Assert.Equal(1, GameStatistics.instance.GetStat(GameStatistics.Stat.BossesDefeated));
        Assert.Equal(1, AchievmentsInventory.instance.DefeatedBosses);
        Assert.True(ScoreManager.instance.levelScore >= 2 * 3000); // its kill and the boss score
        Assert.Equal(ScoreManager.instance.levelScore, PlayerPrefsManager.GetLevelScore(5));
        Assert.InRange(Object.FindObjectsOfType<BaseCollectible>().Count(c => c.name == "Coin(Clone)"), 9, 13);
    }

    [Fact]
    public void BehaviourIsForTheHighestCutOffBelowHealthAndSharedCutOffsTakeTurns()
    {
        BossBehavior high = new BossBehavior { HealthCutoff = 0.7f }, midA = new BossBehavior { HealthCutoff = 0.4f },
            midB = new BossBehavior { HealthCutoff = 0.4f }, low = new BossBehavior { HealthCutoff = 0f };
        var manager = new BossBehaviorManager(new[] { high, midA, midB, low });
        // The cut-offs are 0.7, 0.4, 0.4 and 0. Health 0.9 gives the 0.7 behaviour and 0.5 gives
        // the first 0.4 one, then the second, then the first again; 0.1 gives the 0 behaviour.
        Assert.Same(high, manager.GetNextBehavior(0.9f));
        Assert.Same(midA, manager.GetNextBehavior(0.5f));
        Assert.Same(midB, manager.GetNextBehavior(0.5f));
        Assert.Same(midA, manager.GetNextBehavior(0.5f));
        Assert.Same(low, manager.GetNextBehavior(0.1f));
    }
}
