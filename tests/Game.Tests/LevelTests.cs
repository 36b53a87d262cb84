/*
 * Loads levels through UIManager as the menu would, then steps the engine to check level setup,
 * the ship's entry and first wave, hits, kills and coin pick-ups, wave timing and difficulty
 * scaling. It also checks how pooled enemies behave when they come back. Helpers find enemies by
 * their clone name and run level 1 until the pool hands out an Enemy1 a second time.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Playing a level: the ModelLevel scene as the menu loads it.</summary>
public class LevelTests
{
    /// <summary>
    /// Starts from a fresh game and sets the difficulty before the load, then waits 0.1 s so the
    /// load has run before any test looks at the level.
    /// </summary>
    static void StartLevel(int level, UIManager.GameplayDifficulty difficulty = UIManager.GameplayDifficulty.Easy)
    {
        Play.Start();
        UIManager.instance.gameplayDifficulty = difficulty;
        UIManager.instance.LoadGameLevelNo(level);
        Play.Do("wait 0.1");
    }

    static string Text(string path) => GameObject.Find(path).GetComponent<Text>().text;

    /// <summary>
    /// Instantiated copies carry the prefab name plus (Clone), so this matches the copies of one
    /// prefab.
    /// </summary>
    static BaseEnemy[] Enemies(string name) => Object.FindObjectsOfType<BaseEnemy>().Where(e => e.name == name + "(Clone)").ToArray();

    /// <summary>Runs level 1 until an Enemy1 comes back out of the pool.</summary>
    static BaseEnemy ReusedEnemy1()
    {
        // seen holds every Enemy1 met so far, and released holds those of them found inactive on a
        // later step. An Enemy1 that is active again and in released has been handed out a second
        // time. The search gives up with null after 1200 steps (20 seconds), and the first check
        // comes before any step, since Host.Step in the loop header runs after each pass.
        var seen = new System.Collections.Generic.HashSet<BaseEnemy>();
        var released = new System.Collections.Generic.HashSet<BaseEnemy>();
        for (int i = 0; i < 1200; i++, Host.Step())
        {
            released.UnionWith(seen.Where(e => !e.gameObject.activeSelf));
            foreach (BaseEnemy e in Enemies("Enemy1"))
                if (released.Contains(e)) return e;
                else seen.Add(e);
        }
        return null;
    }

    [Fact]
    public void LevelSetUpAppliesTheLevelDesignAndShowsMissionAndScore()
    {
        StartLevel(3);
        Assert.Equal("Backgrounds/Level3", Object.FindObjectOfType<EnvironmentController>().background.sprite.name);
        Assert.Equal("Foregrounds/Level3", Object.FindObjectOfType<EnvironmentController>().foreground.sprite.name);
        Assert.Equal(0.55f, Camera.main.GetComponent<CameraMovement>().CurrentMovementSpeed);
        Assert.Equal(new[] { "Enemy1", "Turret", "Enemy1", "Enemy2" }, Object.FindObjectOfType<Waves>().WaveParams.Select(w => w.prefab.name));
        string screen = Play.Do("show");
        Assert.Contains("Canvas/Mission: Clear the turret nest and the angled gunships.", screen);
        Assert.Contains("Canvas/Score: 0", screen);
    }

    [Fact]
    public void TheShipComesInAndTheFirstWaveSpawnsAlongItsPathWithTheCarrierMarked()
    {
        StartLevel(2);
        Transform ship = GameObject.FindWithTag("Player").transform;
        Assert.True(ship.localPosition.y < -8f);
        Assert.NotNull(LevelManager.instance.playerHealth);
        bool marked = false;
        // Checks for 3 seconds whether a coin marker hangs under any Enemy1; the flag is or-ed, so
        // it needs to be true on only one frame.
        for (int i = 0; i < 180; i++, Host.Step())
            marked |= Object.FindObjectsOfType<SpriteRenderer>().Any(r => r.name == "CollectibleIndicator(Clone)" && r.transform.parent.name == "Enemy1(Clone)");
        Assert.True(marked);
        Assert.Equal(-3.5f, ship.localPosition.y, 2);
        BaseEnemy[] flight = Enemies("Enemy1");
        Assert.NotEmpty(flight);
        Assert.All(flight, e => Assert.Equal(3f, e._MaxHealth));
        Assert.True(GameStatistics.instance.GetStat(GameStatistics.Stat.EnemySpawns) >= flight.Length);
        Assert.StartsWith("Dive(Clone)", flight[0].GetComponent<SplineWalker>().spline.name);
    }

    [Fact]
    public void BulletsHurtEnemiesAndEnemyBulletsHurtTheShip()
    {
        StartLevel(1);
        BaseEnemy hurt = null;
        for (int i = 0; i < 120 && hurt == null; i++)
        {
            Host.Step();
            hurt = Enemies("Enemy1").FirstOrDefault(e => e.GetCurrentHealthScale() < 1f);
        }
        Host.Step();
        // Expects two thirds of full health, to three decimals, one step after the frame in which
        // the hit was first seen.
        Assert.Equal(2f / 3, hurt.GetComponentInChildren<Slider>().value, 3);
        Assert.NotEqual(Color.white, hurt.GetComponent<SpriteRenderer>().color);
        Play.Do("wait 8");
        PlayerHealth health = ReferenceManager.instance.GetPlayerHealth();
        Assert.True(health._CurrentHealth < health._MaxHealth);
        // The text truncates rather than rounds: a current health of 59 and a max of 70 give 5900
        // / 70 = 84.28, so the text reads 84%.
        Assert.Equal((int)(health._CurrentHealth * 100 / health._MaxHealth) + "%", health.playerHealthPercentageText.text);
        Assert.Contains("Canvas/HealthSlider: slider " + health.GetCurrentHealthScale() + "/1", Play.Do("show"));
        Assert.Contains("[sound] oneshot Audio/playerHitSound", Host.Lines);
    }

    [Fact]
    public void AKilledEnemyScoresAndDropsCoinsThatTheShipCollects()
    {
        StartLevel(1);
        Play.Do("wait 1.6");
        Assert.Equal(1, GameStatistics.instance.GetStat(GameStatistics.Stat.EnemyKills));
        Assert.Equal(1, AchievmentsInventory.instance.KilledEnemies);
        Assert.Equal("30", Text("Canvas/Score"));
        Assert.Contains(Object.FindObjectsOfType<TextMesh>(), t => t.name == "EnemyScore(Clone)" && t.text == "30");
        Assert.Contains(Object.FindObjectsOfType<ParticleDestroyer>(), p => p.name == "Explosion(Clone)");
        for (int i = 0; i < 600 && LevelManager.instance.coinsCollected == 0; i++)
        {
            BaseCollectible drop = Object.FindObjectOfType<BaseCollectible>();
            // Touches the first collectible's screen position if one exists, else (360, 300), and
            // repeats up to 600 times until a coin is counted.
            Vector3 coin = drop ? Camera.main.WorldToScreenPoint(drop.transform.position) : new Vector3(360, 300);
            Play.Do($"touch {coin.x} {coin.y}");
        }
        int coins = LevelManager.instance.coinsCollected;
        Assert.True(coins > 0);
        Assert.StartsWith("\t\tStars\t\t\t\t  " + coins + "/", Text("Canvas/Stars"));
        Assert.Equal(coins.ToString(), Text("Canvas/Coins"));
        Assert.Contains("[sound] oneshot Audio/coinCollectibleSound", Host.Lines);
    }

    [Fact]
    public void NextWaveRulesStartTheFirstWaveOnceAndTheSecondAfterItsTime()
    {
        StartLevel(1);
        Play.Do("wait 6.5");
        Assert.Empty(Enemies("Enemy2"));
        // By 6.5 seconds three enemies have spawned and none of them is an Enemy2; two more arrive
        // within the next 1.5 seconds.
        Assert.Equal(3, GameStatistics.instance.GetStat(GameStatistics.Stat.EnemySpawns));
        Play.Do("wait 1.5");
        Assert.Equal(5, GameStatistics.instance.GetStat(GameStatistics.Stat.EnemySpawns));
    }

    [Fact]
    public void DifficultyScalesHealthAndShotDelayOnceEvenForPooledEnemies()
    {
        StartLevel(1, UIManager.GameplayDifficulty.Hard);
        var seen = new System.Collections.Generic.HashSet<(int, float, float)>();
        for (int i = 0; i < 130; i++)
        {
            Play.Do("wait 0.1");
            foreach (BaseEnemy e in Enemies("Enemy1"))
                seen.Add((e.GetInstanceID(), e._MaxHealth, e.GetComponent<UbhShotCtrl>()._ShotList[0]._AfterDelay));
        }
        Assert.True(seen.Select(s => s.Item1).Distinct().Count() < 6, "the second flight reuses pooled enemies");
        // Every Enemy1 seen, reused or not, must show the one pair of 6 health and a 0.5 s
        // after-delay; scaling that ran again on reuse would add a second pair.
        Assert.Equal(new[] { (6f, 0.5f) }, seen.Select(s => (s.Item2, s.Item3)).Distinct());
    }

    [Fact]
    public void AnEnemyShotPlaysItsSoundOnceAlsoWhenThePoolReusesTheEnemy()
    {
        StartLevel(1);
        BaseEnemy enemy = ReusedEnemy1();
        int before = Host.Lines.Count(l => l == "[sound] oneshot Audio/enemyShot");
        enemy.GetComponent<UbhShotCtrl>().onShoot.Invoke();
        // One shot must add exactly one more sound, so a handler added again each time the pool
        // hands the enemy out would fail here.
        Assert.Equal(before + 1, Host.Lines.Count(l => l == "[sound] oneshot Audio/enemyShot"));
    }

    [Fact]
    public void AReusedEnemyComesBackUntintedAndFlashesWhenHurt()
    {
        StartLevel(1);
        BaseEnemy enemy = ReusedEnemy1();
        Assert.Equal(Color.white, enemy.GetComponent<SpriteRenderer>().color);
        // Steps until the enemy's first hit, at most 600 steps, then one more to see the tint;
        // half a second later it must be white again.
        for (int i = 0; i < 600 && enemy.GetCurrentHealthScale() == 1f; i++) Host.Step();
        Host.Step();
        Assert.NotEqual(Color.white, enemy.GetComponent<SpriteRenderer>().color);
        Play.Do("wait 0.5");
        Assert.Equal(Color.white, enemy.GetComponent<SpriteRenderer>().color);
    }

    [Fact]
    public void AnAirMineAtTheEndOfItsPathSetsOffEveryMineOut()
    {
        StartLevel(7);
        // Adds the component to the loaded prefab, so every Enemy1 spawned from then on carries
        // it.
        Resources.Load<GameObject>("Enemies/Enemy1").AddComponent<AirMineDetonate>();
        Play.Do("wait 3.5");
        Assert.NotEmpty(Enemies("Enemy1"));
        Play.Do("wait 0.7");
        Assert.Empty(Enemies("Enemy1"));
    }

    [Fact]
    public void AMortarPulsesBeforeItsRocketLaunches()
    {
        StartLevel(7);
        float largest = 0f;
        // Over 14 seconds, keeps the largest x scale of the first mortar found on each step; the
        // pulse must peak at 1.03, to three decimals.
        for (int i = 0; i < 60 * 14; i++, Host.Step())
        {
            MortarBehavior mortar = Object.FindObjectOfType<MortarBehavior>();
            if (mortar != null) largest = System.Math.Max(largest, mortar.transform.localScale.x);
        }
        Assert.Equal(1.03f, largest, 3);
    }
}
