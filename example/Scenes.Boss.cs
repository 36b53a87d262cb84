using UnityEngine;

/// <summary>The boss fight: the boss warning and the level bosses (level 5: boss 1, level 10: boss 2).</summary>
public static partial class Scenes
{
    static partial void LevelBoss(Transform canvas)
    {
        GameplayUIManager ui = Object.FindObjectOfType<GameplayUIManager>();
        ui.bossText = NewText("BossWarning", canvas, "WARNING! BOSS APPROACHING").gameObject;
        ui.bossText.SetActive(false);
    }

    static void Bosses(GameObject explosion, GameObject coin, GameObject bullet, GameObject chest)
    {
        Boss("Enemies/Boss", 1, 150, explosion, coin, bullet, chest);
        Boss("Enemies/Boss2", 2, 200, explosion, coin, bullet, chest);
    }

    /// <summary>A boss: enters from above, then spread shots on two sweeps, homing shots on a loop, and
    /// below 40% its wings open and it zigzags firing both.</summary>
    static void Boss(string path, int number, float health, GameObject explosion, GameObject coin, GameObject bullet, GameObject chest)
    {
        GameObject go = LvEnemy<BossEnemy>(path, health, 8, 12, explosion, coin);
        go.GetComponent<BoxCollider2D>().size = new Vector2(3f, 1.5f);
        BossEnemy boss = go.GetComponent<BossEnemy>();
        boss.isLevelBoss = true;
        boss.bossNumber = number;
        boss.shotSound = null; // each gun keeps its own sound
        Host.Set(boss, "_ChestReward", chest);
        go.GetComponent<SplineWalker>().SetDuration(3f);
        Host.Set(boss, "_EntrancePath", BossPath(go, "Entrance", 0, 7, 0, 6, 0, 4.5f, 0, 3));
        Host.Set(boss, "_StayPath", BossPath(go, "Stay", 0, 0, -1, 0.5f, 1, 0.5f, 0, 0));
        UbhNwayShot spread = new UbhNwayShot { _WayNum = 4, _CenterAngle = 180, _BetweenAngle = 30 };
        UbhHomingShot homing = new UbhHomingShot();
        Animator[] wings = { BossPart(go, "LeftWing"), BossPart(go, "RightWing") };
        Host.Set(boss, "_Behaviors", new[]
        {
            new BossBehavior { HealthCutoff = 0.7f, GunsManager = BossGun(go, "SpreadGun", bullet, 2f, spread), movementDuration = 3,
                mode = SplineWalkerMode.Once, bossAnimator = new Animator[0],
                paths = new[] { BossPath(go, "SweepLeft", 0, 3, -2, 2, -2, 4, 0, 3), BossPath(go, "SweepRight", 0, 3, 2, 2, 2, 4, 0, 3) } },
            new BossBehavior { HealthCutoff = 0.4f, GunsManager = BossGun(go, "HomingGun", bullet, 4f, homing), movementDuration = 4,
                mode = SplineWalkerMode.Loop, loopThreshold = 2, bossAnimator = new Animator[0],
                paths = new[] { BossPath(go, "Circle", 0, 3, -2.5f, 1, 2.5f, 1, 0, 3) } },
            new BossBehavior { HealthCutoff = 0f, GunsManager = BossGun(go, "RageGun", bullet, 2f, spread, homing), movementDuration = 3,
                mode = SplineWalkerMode.PingPong, bossAnimator = wings,
                paths = new[] { BossPath(go, "Zigzag", -1.8f, 3, -0.6f, 1.5f, 0.6f, 4, 1.8f, 3) } },
        });
    }

    /// <summary>A path in the boss prefab; PathAutoPosition hangs it on the camera (centre) when the boss spawns.</summary>
    static BezierSpline BossPath(GameObject boss, string name, params float[] xy)
    {
        GameObject go = Host.Prefab(name, boss.transform);
        go.AddComponent<PathAutoPosition>()._Position = new Vector2(0.5f, 0.5f);
        return LvSpline(go, xy);
    }

    static Animator BossPart(GameObject boss, string name)
    {
        GameObject go = Host.Prefab(name, boss.transform);
        LvSprite(go, "Enemies/Boss" + name);
        Animator animator = go.AddComponent<Animator>();
        animator.enabled = false;
        return animator;
    }

    /// <summary>A gun the boss starts and stops: its shots (copied from the given shapes) in turn, each shot's sound named after it.</summary>
    static UbhShotCtrl BossGun(GameObject boss, string name, GameObject bullet, float delay, params UbhBaseShot[] shapes)
    {
        GameObject go = Host.Prefab(name, boss.transform);
        go.AddComponent<AudioSource>();
        UbhShotCtrl ctrl = go.AddComponent<UbhShotCtrl>();
        ctrl._StartOnEnable = false;
        ctrl.shotSound = Clip(name);
        foreach (UbhBaseShot shape in shapes)
        {
            UbhBaseShot shot = (UbhBaseShot)go.AddComponent(shape.GetType());
            foreach (var f in shape.GetType().GetFields()) f.SetValue(shot, f.GetValue(shape));
            shot._BulletPrefab = bullet;
            shot._BulletSpeed = 4f;
            ctrl._ShotList.Add(new UbhShotCtrl.ShotInfo { _ShotObj = shot, _AfterDelay = delay });
        }
        return ctrl;
    }
}
