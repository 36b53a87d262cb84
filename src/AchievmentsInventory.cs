using UnityEngine;

/// <summary>
/// Persistent singleton (DontDestroyOnLoad) holding the achievement counters, each saved at once
/// through PlayerPrefsManager. CheckForAchivemntToClaim saves how many achievements have a level
/// ready to claim, which GetClaimCount shows as a notification.
/// </summary>
public class AchievmentsInventory : MonoBehaviour
{
    public static AchievmentsInventory instance = null;

    /// <summary>
    /// What each achievement level asks for: level n of an achievement is reached at n times its
    /// step, e.g. 200 enemies killed for the second enemy-kill level. Upgrades count one level of
    /// the upgrade per achievement level.
    /// </summary>
    const int COINS_STEP = 1000;
    const int KILLED_ENEMIES_STEP = 100;
    const int DEFEATED_BOSSES_STEP = 1;
    const int FREE_GIFTS_STEP = 5;
    const int UPGRADE_STEP = 1;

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

    public int Coins
    {
        get { return PlayerPrefsManager.GetAchievemenmtCoins(); }
        set { PlayerPrefsManager.SetAchievemenmtCoins(value); }
    }

    public int DefeatedBosses
    {
        get { return PlayerPrefsManager.GetAchievemenmtBossesKilled(); }
        set { PlayerPrefsManager.SetAchievemenmtBossesKilled(value); }
    }

    public int KilledEnemies
    {
        get { return PlayerPrefsManager.GetAchievemenmtEnemyKilled(); }
        set { PlayerPrefsManager.SetAchievemenmtEnemyKilled(value); }
    }

    /// <summary>
    /// Counts the achievements whose next level (one above the level already claimed) is reached
    /// and saves that count.
    /// </summary>
    public void CheckForAchivemntToClaim()
    {
        int claimable = 0;

        if (IsNextLevelReached(Coins, PlayerPrefsManager.GetCoinsCollectionAchievementLevel(), COINS_STEP))
            claimable++;
        if (IsNextLevelReached(KilledEnemies, PlayerPrefsManager.GetEnemyKillAchievementLevel(), KILLED_ENEMIES_STEP))
            claimable++;
        if (IsNextLevelReached(DefeatedBosses, PlayerPrefsManager.GetBossEnemyKillAchievementLevel(), DEFEATED_BOSSES_STEP))
            claimable++;
        if (IsNextLevelReached(PlayerPrefsManager.GetAchievemenmtFreeGift(), PlayerPrefsManager.GetGiftCollectionAchievementLevel(), FREE_GIFTS_STEP))
            claimable++;
        if (IsNextLevelReached(PlayerPrefsManager.GetGunLevel(), PlayerPrefsManager.GetUpgradeShipAchievementLevel(), UPGRADE_STEP))
            claimable++;
        if (IsNextLevelReached(PlayerPrefsManager.GetMagnetLevel(), PlayerPrefsManager.GetUpgradeMagnetAchievementLevel(), UPGRADE_STEP))
            claimable++;
        if (IsNextLevelReached(PlayerPrefsManager.GetPlayerHealthLevel(), PlayerPrefsManager.GetUpgradeHealthAchievementLevel(), UPGRADE_STEP))
            claimable++;
        if (IsNextLevelReached(PlayerPrefsManager.GetRapidFireLevel(), PlayerPrefsManager.GetRapidFireAchievementLevel(), UPGRADE_STEP))
            claimable++;
        if (IsNextLevelReached(PlayerPrefsManager.GetShieldLevel(), PlayerPrefsManager.GetUpgradeShieldAchievementLevel(), UPGRADE_STEP))
            claimable++;

        PlayerPrefsManager.SetAchievementsClaim(claimable);
    }

    bool IsNextLevelReached(int progress, int claimedLevel, int step)
    {
        return progress >= (claimedLevel + 1) * step;
    }
}
