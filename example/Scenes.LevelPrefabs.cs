/*
 * Builds the level's prefab templates in dependency order. It starts with the player's guns and
 * bullet, then makes the explosion effect that the bullets, enemies, bosses and mortar refer to.
 * The enemy bullet, coin and chest come next, because enemies and bosses take them as arguments.
 * The small helpers share the wiring: LvSprite loads a sprite whose path matches the prefab path,
 * LvOnInvisible stores a persistent UnityEvent call, LvSpline turns a flat x, y list into spline
 * points, LvEnemy adds a two-band level table, and LvGun gives every gun on one owner a single
 * UbhShotCtrl.
 */
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>The level's prefabs: enemies, paths, bullets, drops, health bar, icons, score and explosions.</summary>
public static partial class Scenes
{
    static partial void Prefabs()
    {
        // Self-contained: it makes its own player bullet and takes nothing built below.
        RegisterLevelGuns();
        GameObject explosion = NewPrefab("Effects/Explosion");
        explosion.AddComponent<ParticleDestroyer>();
        // The main module is a struct that writes through to its ParticleSystem, so setting
        // duration on this local copy still changes the system.
        var particles = Host.Prefab("Particles", explosion.transform).AddComponent<ParticleSystem>().main;
        particles.duration = 1f;

        GameObject bullet = NewPrefab("Bullets/EnemyBullet", DataConstants.STR_ENEMY_BULLET_TAG);
        LvSprite(bullet, "Bullets/EnemyBullet");
        bullet.AddComponent<CircleCollider2D>().radius = 0.15f;
        LvOnInvisible(bullet, bullet.AddComponent<ReleaseToPool>().GetReleasedToPool);
        // The muzzle flash reuses the explosion prefab instead of a separate effect.
        bullet.AddComponent<EnemyBulletView>().muzzleFlash = explosion;

        GameObject bar = NewPrefab(DataConstants.RESOURCES_HEALTHBAR_PATH);
        HealthBarView barView = bar.AddComponent<HealthBarView>();
        barView._UISlider = Host.Prefab("Bar", bar.transform).AddComponent<Slider>();
        barView._UIBarImage = Host.Prefab("Fill", bar.transform).AddComponent<Image>();

        LvSprite(NewPrefab(DataConstants.RESOURCES_COLLECTIBLE_INDICATION_ICON_PATH), "Icons/Collectible");
        // Nine icons, for i = 2 to 10; for i = 2 the prefab path is the constant followed by "2"
        // and the sprite is Icons/PowerUp2. No icon is made for 1.
        for (int i = 2; i <= 10; i++)
            LvSprite(NewPrefab(DataConstants.RESOURCES_POWER_UP_COLLECTIBLE_ICON_PATH + i), "Icons/PowerUp" + i);
        NewPrefab("EnemyScore").AddComponent<TextMesh>();

        // Only the coin is kept, as every LvEnemy call below gives it as the death reward.
        GameObject coin = LvDrop<BaseCollectible>("Drops/Coin", BaseCollectible.CollectibleType.Coin);
        LvDrop<BaseCollectible>("Drops/Health", BaseCollectible.CollectibleType.Health);
        LvDrop<BaseCollectible>("Drops/Shield", BaseCollectible.CollectibleType.Shield);
        LvDrop<BaseCollectible>("Drops/RapidFire", BaseCollectible.CollectibleType.RapidFire);
        // PowerUp and Chest are also given CollectibleType.Coin; what sets them apart here is the
        // component type.
        GameObject powerUp = LvDrop<PowerUpsCollectable>("Drops/PowerUp", BaseCollectible.CollectibleType.Coin);
        // The power-up's view is a separate child renderer, apart from the root sprite that LvDrop
        // adds.
        powerUp.GetComponent<PowerUpsCollectable>().view = Host.Prefab("View", powerUp.transform).AddComponent<SpriteRenderer>();
        GameObject chest = LvDrop<ChestCollectible>("Drops/Chest", BaseCollectible.CollectibleType.Coin);

        // Each path is four x, y points; Dive runs from (0, 0) down to (0, -13).
        LvPath("Paths/Dive", 0, 0, 1, -4, -1, -8, 0, -13);
        LvPath("Paths/Sweep", 0, 0, 2, -3, 4, -3, 6.5f, 0);
        LvPath("Paths/Enter", 0, 0, 0, -1, 0, -2, 0, -3.5f);
        LvPath("Paths/Exit", 0, 0, 0, -4, 0, -8, 0, -12);

        // Health 3 and coins 1 to 3 for levels 1 to 4; LvEnemy makes that 6 health and coins 2 to
        // 4 for levels 5 to 10.
        GameObject e1 = LvEnemy<SplineWalkerEnemy>("Enemies/Enemy1", 3, 1, 3, explosion, coin);
        LvGun<UbhNwayShot>(e1, e1, bullet, 2f, 4f, s => { s._WayNum = 1; s._CenterAngle = 0; });
        e1.AddComponent<SyncShotDirectionComponent>();
        GameObject e2 = LvEnemy<SimpleEnemy>("Enemies/Enemy2", 4, 2, 4, explosion, coin);
        // The empty setter leaves the homing shot's fields at their defaults.
        LvGun<UbhHomingShot>(e2, e2, bullet, 1.5f, 4f, s => { });
        GameObject turret = LvEnemy<SimpleEnemy>("Enemies/Turret", 6, 2, 5, explosion, coin);
        GameObject head = Host.Prefab("TurretView", turret.transform);
        LvSprite(head, "Enemies/TurretView");
        Host.Set(turret.AddComponent<TurretComponent>(), "turretView", head);
        // The mortar shell is a bullet for the turret's second gun, so it is built before that
        // gun.
        GameObject shell = NewPrefab("Bullets/MortarBullet", "Untagged", 9);
        LvSprite(shell, "Bullets/MortarBullet");
        shell.AddComponent<CircleCollider2D>().radius = 0.6f;
        MortorBullet wander = shell.AddComponent<MortorBullet>();
        wander.speed = 1f;
        wander.behaviourSwitchDuration = 1f;
        wander.lifeTime = 3f;
        wander.explosionParticle = explosion;
        wander.explosiveSound = Clip("explosion");
        // Both turret guns sit on the head but share the turret's UbhShotCtrl. The second call
        // finds that controller already there and returns early, so only this three-way shot (15°
        // apart, speed 4) gets the speed table and the on-screen start.
        LvGun<UbhNwayShot>(turret, head, bullet, 2f, 4f, s => { s._WayNum = 3; s._CenterAngle = 0; s._BetweenAngle = 15; });
        LvGun<UbhNwayShot>(turret, head, shell, 4f, 2f, s => { s._WayNum = 1; s._CenterAngle = 0; });
        // Added to the head, which holds both of the turret's shots.
        head.AddComponent<SyncShotDirectionComponent>();

        // Bosses come after explosion, coin, bullet and chest, which they all use.
        Bosses(explosion, coin, bullet, chest);

        // The mortar is not built with LvEnemy, so it has no level table, health bar or death
        // reward; MortarBehavior alone drives it.
        GameObject mortar = NewPrefab("Enemies/Mortar", "Enemy", 9);
        mortar.AddComponent<CircleCollider2D>().radius = 0.8f;
        MortarBehavior m = mortar.AddComponent<MortarBehavior>();
        // Each ring's field name is also its child object's name and ends its sprite path, for
        // example Enemies/crossHairInner.
        foreach (string ring in new[] { "crossHairInner", "crossHairMiddle", "crossHairOuter" })
            Host.Set(m, ring, LvSprite(Host.Prefab(ring, mortar.transform), "Enemies/" + ring).gameObject);
        m.rocket = LvSprite(Host.Prefab("Rocket", mortar.transform), "Enemies/Rocket").transform;
        m.explosionParticle = explosion;
        m.explosiveSound = Clip("explosion");
        m.revolutionsInner = 1f;
        m.revolutionsMiddle = -0.5f;
        m.revolutionsOuter = 0.25f;
    }

    /// <summary>The player's guns at the paths the GunDefinition asset names, and their bullet.</summary>
    static void RegisterLevelGuns()
    {
        GameObject bullet = NewPrefab("Bullets/PlayerBullet", DataConstants.STR_PLAYER_BULLET_TAG);
        bullet.AddComponent<BasePlayerBullet>();
        LvSprite(bullet, "Bullets/PlayerBullet");
        bullet.AddComponent<CircleCollider2D>().radius = 0.15f;
        LvOnInvisible(bullet, bullet.AddComponent<ReleaseToPool>().GetReleasedToPool);
        for (int i = 1; i <= 6; i++)
        {
            // i = 1 to 5 gives Guns/Ship1Gun to Guns/Ship5Gun, each firing three ways 6° apart; i
            // = 6 gives Guns/SideGun with two ways 40° apart. LvGun calls the setter before it
            // returns, so the lambda reads the current i.
            GameObject gun = NewPrefab(i < 6 ? "Guns/Ship" + i + "Gun" : "Guns/SideGun");
            LvGun<UbhNwayShot>(gun, gun, bullet, 0.25f, 12f, s => { s._WayNum = i < 6 ? 3 : 2; s._CenterAngle = 0; s._BetweenAngle = i < 6 ? 6 : 40; });
        }
    }

    /// <summary>
    /// Resources.Load returns null for a missing sprite, which leaves the renderer without a
    /// sprite; the renderer is returned so callers can set more on it.
    /// </summary>
    static SpriteRenderer LvSprite(GameObject go, string sprite)
    {
        SpriteRenderer r = go.AddComponent<SpriteRenderer>();
        r.sprite = Resources.Load<Sprite>(sprite);
        return r;
    }

    /// <summary>
    /// AddPersistentListener stores the call the way an inspector-assigned one is stored, and the
    /// event is then put into the handler's OnInvisible field.
    /// </summary>
    static void LvOnInvisible(GameObject go, UnityAction call)
    {
        UnityEvent onInvisible = new UnityEvent();
        UnityEventTools.AddPersistentListener(onInvisible, call);
        Host.Set(go.AddComponent<OnBecameInvisibleHandler>(), "OnInvisible", onInvisible);
    }

    /// <summary>
    /// The drop's sprite is loaded from its prefab path; it is released to the pool once it leaves
    /// the screen.
    /// </summary>
    static GameObject LvDrop<T>(string path, BaseCollectible.CollectibleType type) where T : BaseCollectible
    {
        GameObject drop = NewPrefab(path);
        LvSprite(drop, path);
        drop.AddComponent<CircleCollider2D>().radius = 0.3f;
        drop.AddComponent<T>().collectibleType = type;
        LvOnInvisible(drop, drop.AddComponent<ReleaseToPool>().GetReleasedToPool);
        return drop;
    }

    static void LvPath(string path, params float[] xy) => LvSpline(NewPrefab(path), xy);

    /// <summary>A spline through the points given as x, y pairs.</summary>
    static BezierSpline LvSpline(GameObject go, float[] xy)
    {
        BezierSpline spline = go.AddComponent<BezierSpline>();
        spline.points = new Vector3[xy.Length / 2];
        for (int i = 0; i < spline.points.Length; i++) spline.points[i] = new Vector3(xy[2 * i], xy[2 * i + 1], 0);
        return spline;
    }

    /// <summary>An enemy: its level table (EnemyComponentEditor) first, so it sets the health the enemy then scales.</summary>
    static GameObject LvEnemy<T>(string path, float health, float coinsMin, float coinsMax, GameObject explosion, GameObject coin) where T : BaseEnemy
    {
        // The "Enemy" tag is what LvGun checks before it adds the on-screen start and the speed
        // table.
        GameObject go = NewPrefab(path, "Enemy", 9);
        // Two bands: levels 1 to 4 keep the given health and coins, and levels 5 to 10 double the
        // health and add one to both coin limits. The turret's 6 health and 2 to 5 coins become 12
        // and 3 to 6.
        go.AddComponent<EnemyComponentEditor>().Level = new[] {
            new EnemyComponentModel { levelsRange = new Vector2(1, 4), health = health, coinsRange = new Vector2(coinsMin, coinsMax) },
            new EnemyComponentModel { levelsRange = new Vector2(5, 10), health = health * 2, coinsRange = new Vector2(coinsMin + 1, coinsMax + 1) } };
        SpriteRenderer sprite = LvSprite(go, path);
        go.AddComponent<BoxCollider2D>();
        T enemy = go.AddComponent<T>();
        // These base values match the first band.
        enemy._MaxHealth = health;
        enemy._RewardsMinMax = new Vector2(coinsMin, coinsMax);
        enemy._DeathReward = coin;
        Host.Set(enemy, "_DeathParticle", explosion);
        Host.Set(enemy, "_DamageOnCollisonWithPlayer", 0.5f);
        enemy.explosions = Clip("explosion");
        enemy.hurtSound = Clip("enemyHurt");
        enemy.hitSound = Clip("bulletHit");
        enemy.shotSound = Clip("enemyShot");
        BaseEnemyView view = go.AddComponent<BaseEnemyView>();
        view._View = sprite;
        view._HurtColor = Color.red;
        go.AddComponent<HealthBarComponent>();
        // Every enemy except a boss calls OutOfScreenBounds once it leaves view.
        if (!(enemy is BossEnemy)) LvOnInvisible(go, enemy.OutOfScreenBounds);
        return go;
    }

    /// <summary>A gun: the shot on holder, fired by the owner's UbhShotCtrl; an enemy's starts once it is on screen.</summary>
    static void LvGun<T>(GameObject owner, GameObject holder, GameObject bullet, float delay, float speed, System.Action<T> set) where T : UbhBaseShot
    {
        T shot = holder.AddComponent<T>();
        set(shot);
        shot._BulletPrefab = bullet;
        shot._BulletSpeed = speed;
        UbhShotCtrl ctrl = owner.GetComponent<UbhShotCtrl>();
        // first is true only for the first gun added to this owner, the one that creates the
        // controller.
        bool first = ctrl == null;
        if (first) ctrl = owner.AddComponent<UbhShotCtrl>();
        ctrl._ShotList.Add(new UbhShotCtrl.ShotInfo { _ShotObj = shot, _AfterDelay = delay });
        // Player guns and any later gun on the same enemy stop here.
        if (owner.tag != "Enemy" || !first) return;
        // Speed bands on the holder: levels 1 to 5 fire at the given speed, and levels 6 to 10 at
        // 1.25 times it, so 4 becomes 5.
        holder.AddComponent<LinearShotdata>().level = new[] {
            new ShotComponentModel { levelsRange = new Vector2(1, 5), shotSpeed = speed },
            new ShotComponentModel { levelsRange = new Vector2(6, 10), shotSpeed = speed * 1.25f } };
        // The enemy does not fire on enable; once it becomes visible, the handler calls
        // StartShotRoutine(0.3f).
        ctrl._StartOnEnable = false;
        UnityEvent onVisible = new UnityEvent();
        UnityEventTools.AddFloatPersistentListener(onVisible, ctrl.StartShotRoutine, 0.3f);
        Host.Set(owner.AddComponent<OnBecameVisibleHandler>(), "OnVisible", onVisible);
    }
}
