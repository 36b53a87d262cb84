using UnityEngine;

/// <summary>
/// Class that handles all Serialization related to save and loadout settings in the game. . 
/// </summary>
public class PlayerPrefsManager
{
    /// <summary>
    /// Mentions the shield level Key member.
    /// </summary>
    private const string SHIELD_LEVEL_KEY = "shield_level";

    /// <summary>
    /// Mentions the shield quantity Key member.
    /// </summary>
    private const string SHIELD_QUANTITY_KEY = "shield_quantity";

    /// <summary>
    /// Mentions the megabomb level Key member.
    /// </summary>
    private const string MEGABOMB_LEVEL_KEY = "megabomb_level";

    /// <summary>
    /// Mentions the megabomb quantity Key member.
    /// </summary>
    private const string MEGABOMB_QUANTITY_KEY = "megabomb_quantity";

    /// <summary>
    /// Mentions the magnet level Key member.
    /// </summary>
    private const string MAGNET_LEVEL_KEY = "magnet_level";

    /// <summary>
    /// Mentions the game coins Key member.
    /// </summary>
    private const string COINS_KEY = "stars";

    /// <summary>
    /// Mentions the od fragments or ODC quantity Key member. 
    /// </summary>
    private const string ODFRAG_QUANTITY_KEY = "od_quant";

    /// <summary>
    /// Mentions the PowerGems quantity Key member.
    /// </summary>
    private const string POWERGEMS_QUANTITY_KEY = "powergems_quant";

    /// <summary>
    /// Mentions the Evolution stone quantity Key member.
    /// </summary>
    private const string EVO_STONE_QUANTITY_KEY = "evostone_quant";

    /// <summary>
    /// Mentions the ship Evolution level Key member.
    /// </summary>
    private const string SHIP_EVO_LEVEL_KEY = "ship_evo_level";

    /// <summary>
    /// Mentions the Ship loadout state Key member.
    /// </summary>
    private const string SHIP_LOADOUT_STATE_KEY = "ship_loadout_settings";

    /// <summary>
    /// Mentions the chest list Key member.
    /// </summary>
    private const string CHEST_LIST_KEY = "chest_list";

    /// <summary>
    /// Mentions the achievements Key member.
    /// </summary>
    private const string ACHIEVEMENTS_KEY = "achievements";

    /// <summary>
    /// Mentions the game statistics Key member.
    /// </summary>
    private const string GAME_STATISTICS_KEY = "game_statistics";

    /// <summary>
    /// Mentions the first run Key member.
    /// </summary>
    private const string FIRST_RUN_KEY = "first_run";

    /// <summary>
    /// Mentions the remove ads Key member.
    /// </summary>
    private const string REMOVE_ADS_KEY = "remove_ads";

    /// <summary>
    /// Mentions the gun level Key member.
    /// </summary>
    private const string GUN_LEVEL_KEY = "gun_level";

    /// <summary>
    /// Mentions the magnet quantity Key member.
    /// </summary>
    private const string MAGNET_QUANTITY_KEY = "magnet_quant";

    /// <summary>
    /// Mentions the player health level Key member.
    /// </summary>
    private const string PLAYER_HEALTH_LEVEL_KEY = "player_health_level";

    /// <summary>
    /// Mentions the current date Key member.
    /// </summary>
    private const string CURRENT_DATE = "current_date";

    /// <summary>
    /// Mentions the day counter Key member.
    /// </summary>
    private const string DAY_COUNTER = "day_counter";

    /// <summary>
    /// Mentions the reward claimed status Key member.
    /// </summary>
    private const string REWARD_CLAIMED_STATUS = "reward_status";

    /// <summary>
    /// Mentions the stored time Key member.
    /// </summary>
    private const string STORED_TIME = "stored_time";

    /// <summary>
    /// Mentions the stored time day Key member.
    /// </summary>
    private const string STORED_TIME_DAY = "stored_time_day";

    /// <summary>
    /// Mentions the gift counter Key member.
    /// </summary>
    private const string GIFT_COUNTER = "gift_counter";

    /// <summary>
    /// Mentions the gift claimed status Key member.
    /// </summary>
    private const string GIFT_CLAIMED_STATUS = "gift_status";

    /// <summary>
    /// Mentions the total_attempts Key member.
    /// </summary>
    private const string TOTAL_ATTEMPTS = "total_attempts";

    /// <summary>
    /// Mentions the total_WINS Key member.
    /// </summary>
    private const string TOTAL_WINS = "total_wins";

    /// <summary>
    /// Mentions the total_failures Key member.
    /// </summary>
    private const string TOTAL_FAILURES = "total_failures";

    /// <summary>
    /// Mentions the total_score Key member.
    /// </summary>
    private const string TOTAL_SCORE = "total_score";

    /// <summary>
    /// Mentions the level one score Key member.
    /// </summary>
    private const string LEVEL_ONE_SCORE = "level_one_score";

    /// <summary>
    /// Mentions the level 2 score Key member.
    /// </summary>
    private const string LEVEL_TWO_SCORE = "level_two_score";

    /// <summary>
    /// Mentions the level 3 score Key member.
    /// </summary>
    private const string LEVEL_THREE_SCORE = "level_three_score";

    /// <summary>
    /// Mentions the level_four score Key member.
    /// </summary>
    private const string LEVEL_FOUR_SCORE = "level_four_score";

    /// <summary>
    /// Mentions the level_five score Key member.
    /// </summary>
    private const string LEVEL_FIVE_SCORE = "level_five_score";

    /// <summary>
    /// Mentions the rapidfire level Key member.
    /// </summary>
    private const string RAPID_FIRE_LEVEL = "rapid_fire_level";

    /// <summary>
    /// Mentions the rapid_fire_quantity Key member.
    /// </summary>
    private const string RAPID_FIRE_QUANTITY = "rapid_fire_quantity";

    /// <summary>
    /// Mentions the unlocked_guns_status Key member.
    /// </summary>
    private const string UNLOCKED_GUNS_STATUS = "unlocked_guns_status";

    /// <summary>
    /// Mentions the current_selected_ship Key member.
    /// </summary>
    private const string CURRENT_SELECTED_SHIP = "current_selected_ship";

    /// <summary>
    /// Mentions the coin_doubler flag Key member.
    /// </summary>
    private const string COIN_DOUBLER_KEY = "coin_doubler";

    /// <summary>
    /// Mentions the enemy_percentage_level_one Key member.
    /// </summary>
    private const string ENEMY_PERCENTAGE_LEVEL_ONE = "enemy_percentage_level_one";

    /// <summary>
    /// Mentions the enemy_percentage_level_two Key member.
    /// </summary>
    private const string ENEMY_PERCENTAGE_LEVEL_TWO = "enemy_percentage_level_two";

    /// <summary>
    /// Mentions the enemy_percentage_level_three Key member.
    /// </summary>
    private const string ENEMY_PERCENTAGE_LEVEL_THREE = "enemy_percentage_level_three";

    /// <summary>
    /// Mentions the enemy_percentage_level_four Key member.
    /// </summary>
    private const string ENEMY_PERCENTAGE_LEVEL_FOUR = "enemy_percentage_level_four";

    /// <summary>
    /// Mentions the enemy_percentage_level_five Key member.
    /// </summary>
    private const string ENEMY_PERCENTAGE_LEVEL_FIVE = "enemy_percentage_level_five";

    /// <summary>
    /// Mentions the enemy_percentage_level_six Key member.
    /// </summary>
    private const string ENEMY_PERCENTAGE_LEVEL_SIX = "enemy_percentage_level_six";

    /// <summary>
    /// Mentions the enemy_percentage_level_seven Key member.
    /// </summary>
    private const string ENEMY_PERCENTAGE_LEVEL_SEVEN = "enemy_percentage_level_seven";

    /// <summary>
    /// Mentions the enemy_percentage_level_eight Key member.
    /// </summary>
    private const string ENEMY_PERCENTAGE_LEVEL_EIGHT = "enemy_percentage_level_eight";

    /// <summary>
    /// Mentions the enemy_percentage_level_nine Key member.
    /// </summary>
    private const string ENEMY_PERCENTAGE_LEVEL_NINE = "enemy_percentage_level_nine";

    /// <summary>
    /// Mentions the enemy_percentage_level_ten Key member.
    /// </summary>
    private const string ENEMY_PERCENTAGE_LEVEL_TEN = "enemy_percentage_level_ten";

    /// <summary>
    /// Mentions the enemy_percentage_level_eleven Key member.
    /// </summary>
    private const string ENEMY_PERCENTAGE_LEVEL_ELEVEN = "enemy_percentage_level_eleven";

    /// <summary>
    /// Mentions the enemy_percentage_level_twelve Key member.
    /// </summary>
    private const string ENEMY_PERCENTAGE_LEVEL_TWELVE = "enemy_percentage_level_twelve";

    /// <summary>
    /// Mentions the player_percentage_level_one Key member.
    /// </summary>
    private const string PLAYER_PERCENTAGE_LEVEL_ONE = "player_percentage_level_one";

    /// <summary>
    /// Mentions the player_percentage_level_two Key member.
    /// </summary>
    private const string PLAYER_PERCENTAGE_LEVEL_TWO = "player_percentage_level_two";

    /// <summary>
    /// Mentions the player_percentage_level_three Key member.
    /// </summary>
    private const string PLAYER_PERCENTAGE_LEVEL_THREE = "player_percentage_level_three";

    /// <summary>
    /// Mentions the player_percentage_level_four Key member.
    /// </summary>
    private const string PLAYER_PERCENTAGE_LEVEL_FOUR = "player_percentage_level_four";

    /// <summary>
    /// Mentions the player_percentage_level_five Key member.
    /// </summary>
    private const string PLAYER_PERCENTAGE_LEVEL_FIVE = "player_percentage_level_five";

    /// <summary>
    /// Mentions the player_percentage_level_six Key member.
    /// </summary>
    private const string PLAYER_PERCENTAGE_LEVEL_SIX = "player_percentage_level_six";

    /// <summary>
    /// Mentions the player_percentage_level_seven Key member.
    /// </summary>
    private const string PLAYER_PERCENTAGE_LEVEL_SEVEN = "player_percentage_level_seven";

    /// <summary>
    /// Mentions the player_percentage_level_eight Key member.
    /// </summary>
    private const string PLAYER_PERCENTAGE_LEVEL_EIGHT = "player_percentage_level_eight";

    /// <summary>
    /// Mentions the player_percentage_level_nine Key member.
    /// </summary>
    private const string PLAYER_PERCENTAGE_LEVEL_NINE = "player_percentage_level_nine";

    /// <summary>
    /// Mentions the player_percentage_level_ten Key member.
    /// </summary>
    private const string PLAYER_PERCENTAGE_LEVEL_TEN = "player_percentage_level_ten";

    /// <summary>
    /// Mentions the player_percentage_level_eleven Key member.
    /// </summary>
    private const string PLAYER_PERCENTAGE_LEVEL_ELEVEN = "player_percentage_level_eleven";

    /// <summary>
    /// Mentions the player_percentage_level_twelve Key member.
    /// </summary>
    private const string PLAYER_PERCENTAGE_LEVEL_TWELVE = "player_percentage_level_twelve";

    /// <summary>
    /// Mentions the coins_percentage_level_one Key member.
    /// </summary>
    private const string COINS_PERCENTAGE_LEVEL_ONE = "coins_percentage_level_one";

    /// <summary>
    /// Mentions the coins_percentage_level_two Key member.
    /// </summary>
    private const string COINS_PERCENTAGE_LEVEL_TWO = "coins_percentage_level_two";

    /// <summary>
    /// Mentions the coins_percentage_level_three Key member.
    /// </summary>
    private const string COINS_PERCENTAGE_LEVEL_THREE = "coins_percentage_level_three";

    /// <summary>
    /// Mentions the coins_percentage_level_four Key member.
    /// </summary>
    private const string COINS_PERCENTAGE_LEVEL_FOUR = "coins_percentage_level_four";

    /// <summary>
    /// Mentions the coins_percentage_level_five Key member.
    /// </summary>
    private const string COINS_PERCENTAGE_LEVEL_FIVE = "coins_percentage_level_five";

    /// <summary>
    /// Mentions the coins_percentage_level_six Key member.
    /// </summary>
    private const string COINS_PERCENTAGE_LEVEL_SIX = "coins_percentage_level_six";

    /// <summary>
    /// Mentions the coins_percentage_level_seven Key member.
    /// </summary>
    private const string COINS_PERCENTAGE_LEVEL_SEVEN = "coins_percentage_level_seven";

    /// <summary>
    /// Mentions the coins_percentage_level_eight Key member.
    /// </summary>
    private const string COINS_PERCENTAGE_LEVEL_EIGHT = "coins_percentage_level_eight";

    /// <summary>
    /// Mentions the coins_percentage_level_nine Key member.
    /// </summary>
    private const string COINS_PERCENTAGE_LEVEL_NINE = "coins_percentage_level_nine";

    /// <summary>
    /// Mentions the coins_percentage_level_ten Key member.
    /// </summary>
    private const string COINS_PERCENTAGE_LEVEL_TEN = "coins_percentage_level_ten";

    /// <summary>
    /// Mentions the coins_percentage_level_eleven Key member.
    /// </summary>
    private const string COINS_PERCENTAGE_LEVEL_ELEVEN = "coins_percentage_level_eleven";

    /// <summary>
    /// Mentions the coins_percentage_level_twelve Key member.
    /// </summary>
    private const string COINS_PERCENTAGE_LEVEL_TWELVE = "coins_percentage_level_twelve";

    /// <summary>
    /// Mentions the player_damaged_level_one Key member.
    /// </summary>
    private const string PLAYER_DAMAGED_LEVEL_ONE = "player_damaged_level_one";

    /// <summary>
    /// Mentions the player_damaged_level_two Key member.
    /// </summary>
    private const string PLAYER_DAMAGED_LEVEL_TWO = "player_damaged_level_two";

    /// <summary>
    /// Mentions the player_damaged_level_three Key member.
    /// </summary>
    private const string PLAYER_DAMAGED_LEVEL_THREE = "player_damaged_level_three";

    /// <summary>
    /// Mentions the player_damaged_level_four Key member.
    /// </summary>
    private const string PLAYER_DAMAGED_LEVEL_FOUR = "player_damaged_level_four";

    /// <summary>
    /// Mentions the player_damaged_level_five Key member.
    /// </summary>
    private const string PLAYER_DAMAGED_LEVEL_FIVE = "player_damaged_level_five";

    /// <summary>
    /// Mentions the player_damaged_level_six Key member.
    /// </summary>
    private const string PLAYER_DAMAGED_LEVEL_SIX = "player_damaged_level_six";

    /// <summary>
    /// Mentions the player_damaged_level_seven Key member.
    /// </summary>
    private const string PLAYER_DAMAGED_LEVEL_SEVEN = "player_damaged_level_seven";

    /// <summary>
    /// Mentions the player_damaged_level_eight Key member.
    /// </summary>
    private const string PLAYER_DAMAGED_LEVEL_EIGHT = "player_damaged_level_eight";

    /// <summary>
    /// Mentions the player_damaged_level_nine Key member.
    /// </summary>
    private const string PLAYER_DAMAGED_LEVEL_NINE = "player_damaged_level_nine";

    /// <summary>
    /// Mentions the player_damaged_level_ten Key member.
    /// </summary>
    private const string PLAYER_DAMAGED_LEVEL_TEN = "player_damaged_level_ten";

    /// <summary>
    /// Mentions the player_damaged_level_eleven Key member.
    /// </summary>
    private const string PLAYER_DAMAGED_LEVEL_ELEVEN = "player_damaged_level_eleven";

    /// <summary>
    /// Mentions the player_damaged_level_twelve Key member.
    /// </summary>
    private const string PLAYER_DAMAGED_LEVEL_TWELVE = "player_damaged_level_twelve";

    /// <summary>
    /// Mentions the level_one_difficulty Key member.
    /// </summary>
    private const string LEVEL_ONE_DIFFICULTY = "level_one_difficulty";

    /// <summary>
    /// Mentions the level_two_difficulty Key member.
    /// </summary>
    private const string LEVEL_TWO_DIFFICULTY = "level_two_difficulty";

    /// <summary>
    /// Mentions the level_three_difficulty Key member.
    /// </summary>
    private const string LEVEL_THREE_DIFFICULTY = "level_three_difficulty";

    /// <summary>
    /// Mentions the level_four_difficulty Key member.
    /// </summary>
    private const string LEVEL_FOUR_DIFFICULTY = "level_four_difficulty";

    /// <summary>
    /// Mentions the level_five_difficulty Key member.
    /// </summary>
    private const string LEVEL_FIVE_DIFFICULTY = "level_five_difficulty";

    /// <summary>
    /// Mentions the level_six_difficulty Key member.
    /// </summary>
    private const string LEVEL_SIX_DIFFICULTY = "level_six_difficulty";

    /// <summary>
    /// Mentions the level_seven_difficulty Key member.
    /// </summary>
    private const string LEVEL_SEVEN_DIFFICULTY = "level_seven_difficulty";

    /// <summary>
    /// Mentions the level_eight_difficulty Key member.
    /// </summary>
    private const string LEVEL_EIGHT_DIFFICULTY = "level_eight_difficulty";

    /// <summary>
    /// Mentions the level_nine_difficulty Key member.
    /// </summary>
    private const string LEVEL_NINE_DIFFICULTY = "level_nine_difficulty";

    /// <summary>
    /// Mentions the level_ten_difficulty Key member.
    /// </summary>
    private const string LEVEL_TEN_DIFFICULTY = "level_ten_difficulty";

    /// <summary>
    /// Mentions the Music Mute or unmute Key member.
    /// </summary>
    private const string MUSIC = "Music_Mode";

    /// <summary>
    /// Mentions the Sound Mute or unmute Key member.
    /// </summary>
    private const string SOUND = "Sound_Mode";

    /// <summary>
    /// Mentions the StarsQuantity Key member.
    /// </summary>
    private const string STARS_QUANTITY = "stars_quantity";

    /// <summary>
    /// Mentions the energy remaining quantity Key member.
    /// </summary>
    private const string ENERGY_QUANTITY = "energy_quantity";

    /// <summary>
    /// Mentions the energy restoration time Key member.
    /// </summary>
    private const string ENERGY_RESTORATION_TIME = "energy_restoration_time";

    /// <summary>
    /// Key for the level number stored by SetRateUsPanelShowLevel. As with every key string here,
    /// renaming it leaves values saved under the old name behind, so existing installs would read
    /// the default instead.
    /// </summary>
    private const string RATE_US_PANEL_LEVEL_NO = "rate_us_panel_level_no";

    /// <summary>
    /// Mentions the daily spin remaining plays count Key member.
    /// </summary>
    private const string DAILY_SPIN_KEY = "daily_spin";

    /// <summary>
    /// Mentions the free gift balance Key member.
    /// </summary>
    private const string FREE_GIFT_KEY = "free_gift";

    /// <summary>
    /// Mentions the boss_enemy_kill_achievement_level Key member.
    /// </summary>
    private const string BOSS_ENEMY_KILL_ACHIEVEMENT_CLAIMED_LEVEL = "boss_enemy_kill_achievement_level";

    /// <summary>
    /// Mentions the coins_collection_achievement_level Key member.
    /// </summary>
    private const string COINS_COLLECTION_ACHIEVEMENT_CLAIMED_LEVEL = "coins_collection__achievement_level";
    /// <summary>
    /// Mentions the enemy_kill_achievement_level Key member.
    /// </summary>
    private const string ENEMY_KILL_ACHIEVEMENT_CLAIMED_LEVEL = "enemy_kill_achievement_level";

    /// <summary>
    /// Mentions the upgrade_ship_achievement_level Key member.
    /// </summary>
    private const string UPGRADE_SHIP_ACHIEVEMENT_CLAIMED_LEVEL = "upgrade_ship_achievement_level";

    /// <summary>
    /// Mentions the upgrade_magnet_achievement_level Key member.
    /// </summary>
    private const string UPGRADE_MAGNET_ACHIEVEMENT_CLAIMED_LEVEL = "upgrade_magnet_achievement_level";

    /// <summary>
    /// Mentions the upgrade_health_achievement_level Key member.
    /// </summary>
    private const string UPGRADE_HEALTH_ACHIEVEMENT_CLAIMED_LEVEL = "upgrade_health_achievement_level";

    /// <summary>
    /// Mentions the upgrade_rapid_fire_achievement_level Key member.
    /// </summary>
    private const string UPGRADE_RAPID_FIRE_ACHIEVEMENT_CLAIMED_LEVEL = "upgrade_rapid_fire_achievement_level";

    /// <summary>
    /// Mentions the upgrade_shield_achievement_level Key member.
    /// </summary>
    private const string UPGRADE_SHIELD_ACHIEVEMENT_CLAIMED_LEVEL = "upgrade_shield_achievement_level";

    /// <summary>
    /// Mentions the free_gift_achievement_level Key member.
    /// </summary>
    private const string FREE_GIFT_COLLECTION_ACHIEVEMENT_CLAIMED_LEVEL = "free_gift_achievement_level";

    /// <summary>
    /// Mentions the achievement_inventory_coins_quantity Key member.
    /// </summary>
    private const string ACHIEVEMENT_INVENTORY_COINS_QUANTITY = "achievement_inventory_coins_quantity";

    /// <summary>
    /// Mentions the achievement_inventory_killed_enemies_count Key member.
    /// </summary>
    private const string ACHIEVEMENT_INVENTORY_KILLED_ENEMIES_COUNT = "achievement_inventory_killed_enemies_count";

    /// <summary>
    /// Mentions the achievement_inventory_killed_bosses_count Key member.
    /// </summary>
    private const string ACHIEVEMENT_INVENTORY_KILLED_BOSSES_COUNT = "achievement_inventory_killed_bosses_count";

    /// <summary>
    /// Mentions the achievement_inventory_free_gift_count Key member.
    /// </summary>
    private const string ACHIEVEMENT_INVENTORY_FREE_GIFT_COUNT = "achievement_inventory_free_gift_count";

    /// <summary>
    /// Mentions the free_gift_ads_count Key member.
    /// </summary>
    private const string FREE_GIFT_ADS_COUNT = "free_gift_ads_count";

    /// <summary>
    /// Mentions the auto spin Key member.
    /// </summary>
    private const string AUTO_SPIN_KEY = "auto_spin_key";

    /// <summary>
    /// Mentions the Achievements claim Key member.
    /// </summary>
    private const string ACHIEVEMENTS_CLAIM_KEY = "claim_achievements_key";
    
    /// <summary>
    /// Mentions the energy gain notification ID.
    /// </summary>
    private const string ENERGY_NOTIFICATION_ID_KEY = "energy_notification_id_key";

    /// <summary>
    /// Mentions the Ad level Count Key member.
    /// </summary>
    private const string AD_LEVEL_COUNTER_KEY = "ad_level_key";

    /// <summary>
    /// Reads the current count through GetFreeGiftAdsCount and writes it back plus one. When the
    /// key has never been written, that getter's default of 1 applies, so the first increment
    /// stores 2.
    /// </summary>
    public static void InrementFreeGiftAdsCount()
    {
        PlayerPrefs.SetInt(FREE_GIFT_ADS_COUNT, GetFreeGiftAdsCount() + 1);
    }

    /// <summary>
    /// Writes an explicit 0. After a reset the getter returns 0, not its default of 1.
    /// </summary>
    public static void ResetFreeGiftAdsCount()
    {
        PlayerPrefs.SetInt(FREE_GIFT_ADS_COUNT, 0);
    }

    /// <summary>
    /// The default of 1 applies only while the key is absent, either on a fresh install or after
    /// DeleteAll. Once ResetFreeGiftAdsCount or InrementFreeGiftAdsCount has run, the stored value
    /// is returned.
    /// </summary>
    public static int GetFreeGiftAdsCount()
    {
        return PlayerPrefs.GetInt(FREE_GIFT_ADS_COUNT, 1);
    }

    /// <summary>
    /// Stores the count exactly as given. Nothing here clamps it or rejects negative values.
    /// </summary>
    public static void SetAchievemenmtCoins(int count)
    {
        PlayerPrefs.SetInt(ACHIEVEMENT_INVENTORY_COINS_QUANTITY, count);
    }

    public static int GetAchievemenmtCoins()
    {
        // The explicit 0 matches what PlayerPrefs returns for a missing int key anyway.
        return PlayerPrefs.GetInt(ACHIEVEMENT_INVENTORY_COINS_QUANTITY, 0);
    }
    public static void SetAchievemenmtEnemyKilled(int count)
    {
        PlayerPrefs.SetInt(ACHIEVEMENT_INVENTORY_KILLED_ENEMIES_COUNT, count);
    }

    public static int GetAchievemenmtEnemyKilled()
    {
        // No default is passed, so an unset key reads 0.
        return PlayerPrefs.GetInt(ACHIEVEMENT_INVENTORY_KILLED_ENEMIES_COUNT);
    }

    public static void SetAchievemenmtBossesKilled(int count)
    {
        PlayerPrefs.SetInt(ACHIEVEMENT_INVENTORY_KILLED_BOSSES_COUNT, count);
    }

    public static int GetAchievemenmtBossesKilled()
    {
        // Reads 0 until SetAchievemenmtBossesKilled has written a value.
        return PlayerPrefs.GetInt(ACHIEVEMENT_INVENTORY_KILLED_BOSSES_COUNT);

    }

    public static void SetAchievemenmtFreeGift(int count)
    {
        PlayerPrefs.SetInt(ACHIEVEMENT_INVENTORY_FREE_GIFT_COUNT, count);
    }

    public static int GetAchievemenmtFreeGift()
    {
        // Reads 0 until SetAchievemenmtFreeGift has written a value.
        return PlayerPrefs.GetInt(ACHIEVEMENT_INVENTORY_FREE_GIFT_COUNT);
    }

    /// <summary>
    /// Stores the level number as given; no range is checked here.
    /// </summary>
    public static void SetRateUsPanelShowLevel(int levelNo)
    {
        PlayerPrefs.SetInt(RATE_US_PANEL_LEVEL_NO, levelNo);
    }

    public static int GetRateUsPanelShowLevel()
    {
       // A stored 0 and a missing key cannot be told apart.
       return PlayerPrefs.GetInt(RATE_US_PANEL_LEVEL_NO, 0);
    }

    /// <summary>
    /// PlayerPrefs has no bool type, so the flag is stored as 1 for true and 0 for false.
    /// GetCoinDoubler treats only 1 as on.
    /// </summary>
    public static void SetCoinDoubler(bool flag)
    {
        if (flag == true)
        {
            PlayerPrefs.SetInt(COIN_DOUBLER_KEY, 1);
        }
        else
        {
            PlayerPrefs.SetInt(COIN_DOUBLER_KEY, 0);
        }
    }

    public static bool GetCoinDoubler()
    {
        // Only a stored 1 counts as on. A missing key reads 0, so the doubler is off on a fresh
        // install, and any other stored number also reads as off.
        if (PlayerPrefs.GetInt(COIN_DOUBLER_KEY) == 1)
        {
            return true;
        }

        return false;
    }

    public static int GetCurrentSelectedShip()
    {
      // Ship 0 is selected until SetCurrentSelectedShip writes another number.
      return  PlayerPrefs.GetInt(CURRENT_SELECTED_SHIP, 0);
    }

    public static void SetCurrentSelectedShip(int shipNo)
    {
        PlayerPrefs.SetInt(CURRENT_SELECTED_SHIP, shipNo);
    }

    public static string GetGunsUnlockedStatus()
    {
        // The default is five space-separated entries with only the first set to "1". Anything
        // written through SetGunsUnlockedStatus should keep the same separator and entry count, so
        // readers that split this string see the same layout as on first run.
        return PlayerPrefs.GetString(UNLOCKED_GUNS_STATUS, "1 0 0 0 0");
    }

    public static void SetGunsUnlockedStatus(string status)
    {
        // Logs every write to the console before storing it.
        Debug.Log("Setting new status "+status);
        // The string is stored verbatim; its format is not checked here.
        PlayerPrefs.SetString(UNLOCKED_GUNS_STATUS, status);
    }

    /// <summary>
    /// Stored as 1 or 0 because PlayerPrefs keeps no bools. GetRemoveAdsStatus tests for exactly 1.
    /// </summary>
    public static void SetRemoveAdsStatus(bool hasRemoveAds)
    {
        if (hasRemoveAds == true)
        {
            PlayerPrefs.SetInt(REMOVE_ADS_KEY, 1);
        }
        else
        {
            PlayerPrefs.SetInt(REMOVE_ADS_KEY, 0);
        }
    }
    public static bool GetRemoveAdsStatus()
    {
        // Only a stored 1 means ads are removed. A missing key reads 0, so ads are on by default.
        if (PlayerPrefs.GetInt(REMOVE_ADS_KEY) == 1)
        {
            return true;
        }

        return false;
    } 

    /// <summary>
    /// Stores the level as given, with no range check.
    /// </summary>
    public static void SetPlayerHealthLevel(int leveleNo)
    {
        PlayerPrefs.SetInt(PLAYER_HEALTH_LEVEL_KEY, leveleNo);
    }

    public static int GetPlayerHealthLevel()
    {
        // Reads 0 until a health level has been written.
        return PlayerPrefs.GetInt(PLAYER_HEALTH_LEVEL_KEY);
    }

    /// <summary>
    /// Stores the quantity as given; zero and negative values are kept.
    /// </summary>
    public static void SetMagnetQuantity(int quantity)
    {
        PlayerPrefs.SetInt(MAGNET_QUANTITY_KEY, quantity);
    }
    public static int GetMagnetQuantity()
    {
        // Reads 0 until a magnet quantity has been written.
        return PlayerPrefs.GetInt(MAGNET_QUANTITY_KEY);
    }
    public static void SetGunLevel(int leveleNo)
    {
        PlayerPrefs.SetInt(GUN_LEVEL_KEY, leveleNo);
    }

    public static int GetGunLevel()
    {
        // Gun level 0 until SetGunLevel writes a value.
        return PlayerPrefs.GetInt(GUN_LEVEL_KEY, 0);
    }

    /// <summary>
    /// Calling with no argument stores 1. Any int may be passed, and GetFirstRun returns it
    /// unchanged.
    /// </summary>
    public static void SetFirstRun(int i = 1)
    {
        PlayerPrefs.SetInt(FIRST_RUN_KEY, i);
    }

    public static int GetFirstRun()
    {
        // Reads 0 both when the key was never written and when 0 was stored.
        return PlayerPrefs.GetInt(FIRST_RUN_KEY, 0);
    }

    /// <summary>
    /// Takes no argument. It copies the live count from PlayerInventory.instance, so that instance
    /// has to be set up before this is called. The stored value is only as current as the inventory
    /// at the moment of the call.
    /// </summary>
    public static void SetCoins()
    {
        PlayerPrefs.SetInt(COINS_KEY, PlayerInventory.instance.GetCoins());
    }

    public static int GetCoins()
    {
        // Reads back whatever SetCoins last stored, or 0 if it never ran. This is not the live
        // inventory value.
        return PlayerPrefs.GetInt(COINS_KEY);
    }

    /// <summary>
    /// Copies the level from the inventory's megabomb object, so PlayerInventory.instance and its
    /// megabomb must both be available when this runs.
    /// </summary>
    public static void SetMegabombLevel()
    {
        PlayerPrefs.SetInt(MEGABOMB_LEVEL_KEY, PlayerInventory.instance.GetMegabomb().GetLevel());
    }

    public static int GetMegabombLevel()
    {
        return PlayerPrefs.GetInt(MEGABOMB_LEVEL_KEY);
    }

    /// <summary>
    /// Copies the quantity from the inventory's megabomb object, with the same dependency as
    /// SetMegabombLevel.
    /// </summary>
    public static void SetMegabombQuantity()
    {
        PlayerPrefs.SetInt(MEGABOMB_QUANTITY_KEY, PlayerInventory.instance.GetMegabomb().GetQuantity());
    }

    public static int GetMegabombQuantity()
    {
        return PlayerPrefs.GetInt(MEGABOMB_QUANTITY_KEY, 0);
    }

    /// <summary>
    /// Copies the level from the inventory's shield object, so PlayerInventory.instance and its
    /// shield must be available when this runs.
    /// </summary>
    public static void SetShieldLevel()
    {
        PlayerPrefs.SetInt(SHIELD_LEVEL_KEY, PlayerInventory.instance.GetShield().GetLevel());
    }

    public static int GetShieldLevel()
    {
        return PlayerPrefs.GetInt(SHIELD_LEVEL_KEY, 0);
    }

    /// <summary>
    /// Copies the quantity from the inventory's shield object, with the same dependency as
    /// SetShieldLevel.
    /// </summary>
    public static void SetShieldQuantity()
    {
        PlayerPrefs.SetInt(SHIELD_QUANTITY_KEY, PlayerInventory.instance.GetShield().GetQuantity());
    }

    public static int GetShieldQuantity()
    {
        return PlayerPrefs.GetInt(SHIELD_QUANTITY_KEY, 0);
    }

    /// <summary>
    /// Unlike the megabomb and shield setters, this takes the level as a parameter rather than
    /// reading it from the inventory.
    /// </summary>
    public static void SetMagnetLevel(int level)
    {
        PlayerPrefs.SetInt(MAGNET_LEVEL_KEY, level);
    }

    public static int GetMagnetLevel()
    {
        return PlayerPrefs.GetInt(MAGNET_LEVEL_KEY);
    }


    /// <summary>
    /// The setters only change values held in memory; this writes them to device storage. Unity
    /// also writes on a normal quit, so changes made since the last Save are lost if the app is
    /// killed or crashes first.
    /// </summary>
    public static void Save()
    {
        PlayerPrefs.Save();
    }



    /// <summary>
    /// Reads 0 until SetODFRAG has written a quantity.
    /// </summary>
    public static int GetODFrag()
    {
        return PlayerPrefs.GetInt(ODFRAG_QUANTITY_KEY, 0);
    }

    /// <summary>
    /// Stores the quantity as given, with no clamping.
    /// </summary>
    public static void SetODFRAG(int quantity)
    {
        PlayerPrefs.SetInt(ODFRAG_QUANTITY_KEY, quantity);
    }

    public static int GetPowerGems()
    {
        return PlayerPrefs.GetInt(POWERGEMS_QUANTITY_KEY, 0);
    }
    /// <summary>
    /// Stores the quantity as given, with no clamping.
    /// </summary>
    public static void SetPowerGems(int quantity)
    {
        PlayerPrefs.SetInt(POWERGEMS_QUANTITY_KEY, quantity);
    }
    public static int GetEvolutionStone()
    {
        return PlayerPrefs.GetInt(EVO_STONE_QUANTITY_KEY, 0);
    }
    /// <summary>
    /// Stores the quantity as given, with no clamping.
    /// </summary>
    public static void SetEvoStone(int quantity)
    {
        PlayerPrefs.SetInt(EVO_STONE_QUANTITY_KEY, quantity);
    }

    public static void SetShipEvoLevel(int level)
    {
        PlayerPrefs.SetInt(SHIP_EVO_LEVEL_KEY, level);
    }
    public static int GetShipEvoLevel()
    {
        // The evolution level starts at 1, not 0, when nothing has been stored.
        return PlayerPrefs.GetInt(SHIP_EVO_LEVEL_KEY, 1);
    }
    /// <summary>
    /// The JSON text is stored as given; nothing here parses or validates it.
    /// </summary>
    public static void SetShipLoadOut(string JSONstring)
    {
        PlayerPrefs.SetString(SHIP_LOADOUT_STATE_KEY, JSONstring);
    }
    public static string GetShipLoadOut()
    {
        // The null default lets callers tell a loadout that was never saved apart from any stored
        // string. Callers must therefore handle null.
        return PlayerPrefs.GetString(SHIP_LOADOUT_STATE_KEY, null);
    }

    public static void SetChestList(string jsonString)
    {
        PlayerPrefs.SetString(CHEST_LIST_KEY, jsonString);
    }
    public static string GetChestList()
    {
        // The "{}" default hands a JSON reader an empty object on first run instead of nothing to
        // parse.
        return PlayerPrefs.GetString(CHEST_LIST_KEY, "{}");
    }

    public static void SetAchievements(string jsonString)
    {
        PlayerPrefs.SetString(ACHIEVEMENTS_KEY, jsonString);
    }
    public static string GetAchievements()
    {
        // The "{}" default gives the same empty-object start as GetChestList.
        return PlayerPrefs.GetString(ACHIEVEMENTS_KEY, "{}");
    }

    public static void SetStatistics(string statsString)
    {
        PlayerPrefs.SetString(GAME_STATISTICS_KEY, statsString);
    }

    public static string GetStatistics()
    {
        // Unlike chest list and achievements, this read has no JSON default.
        return PlayerPrefs.GetString(GAME_STATISTICS_KEY);
    }

    public static string GetDate()
    {
        // The stored text comes back unchanged. Its format is whatever SetDate last received, and
        // parsing is left to the caller.
        return PlayerPrefs.GetString(CURRENT_DATE);
    }

    public static void SetDate(string current_date)
    {
        // Stored verbatim, with no date validation here.
        PlayerPrefs.SetString(CURRENT_DATE, current_date);
    }

    public static void SetDays(int value)
    {
        PlayerPrefs.SetInt(DAY_COUNTER, value);
    }

    /// <summary>
    /// The day counter reads 0 until SetDays writes it.
    /// </summary>
    public static int GetDays()
    {
        return PlayerPrefs.GetInt(DAY_COUNTER);
    }

    public static void SetRewardClaimedStatus(int value)
    {
        PlayerPrefs.SetInt(REWARD_CLAIMED_STATUS, value);
    }

    public static int GetRewardStatus()
    {
        // Reads 0 until SetRewardClaimedStatus has written a value.
        return PlayerPrefs.GetInt(REWARD_CLAIMED_STATUS);
    }

    public static string GetStoredTime()
    {
        // The time string is returned exactly as stored; interpreting it is left to the caller.
        return PlayerPrefs.GetString(STORED_TIME);
    }

    public static void SetStoredTime(string value)
    {
        // Stored verbatim. The same text must be parseable by whoever later reads it through
        // GetStoredTime.
        PlayerPrefs.SetString(STORED_TIME, value);
    }

    public static string GetDayStoredTime()
    {
        // Kept under a separate key from GetStoredTime, so the two times are read and written
        // independently.
        return PlayerPrefs.GetString(STORED_TIME_DAY);
    }

    public static void SetDayStoredTime(string value)
    {
        PlayerPrefs.SetString(STORED_TIME_DAY, value);
    }

    public static void SetGiftCounter(int value)
    {
        PlayerPrefs.SetInt(GIFT_COUNTER, value);
    }

    public static int GetGiftCounter()
    {
        // The gift counter reads 0 until SetGiftCounter writes it.
        return PlayerPrefs.GetInt(GIFT_COUNTER);
    }

    public static void SetGiftStatus(int value)
    {
        PlayerPrefs.SetInt(GIFT_CLAIMED_STATUS, value);
    }

    public static int GetGiftStatus()
    {
        // Reads 0 until SetGiftStatus has written a value.
        return PlayerPrefs.GetInt(GIFT_CLAIMED_STATUS);
    }

    public static void SetTotalAttempts(int value)
    {
        PlayerPrefs.SetInt(TOTAL_ATTEMPTS, value);
    }

    public static int GetTotalAttempts()
    {
        return PlayerPrefs.GetInt(TOTAL_ATTEMPTS);
    }

    public static void SetTotalWins(int value)
    {
        PlayerPrefs.SetInt(TOTAL_WINS, value);
    }

    public static int GetTotalWins()
    {
        return PlayerPrefs.GetInt(TOTAL_WINS);
    }

    public static void SetTotalFailures(int value)
    {
        PlayerPrefs.SetInt(TOTAL_FAILURES, value);
    }

    public static int GetTotalFailures()
    {
        return PlayerPrefs.GetInt(TOTAL_FAILURES);
    }

    public static int GetTotalScore()
    {
        // The total score reads 0 until SetTotalScore writes it.
        return PlayerPrefs.GetInt(TOTAL_SCORE);
    }

    public static void SetTotalScore(int value)
    {
        PlayerPrefs.SetInt(TOTAL_SCORE, value);
    }

    public static int GetRapidFireLevel()
    {
        // The rapid fire level reads 0 until SetRapidFireLevel writes it.
        return PlayerPrefs.GetInt(RAPID_FIRE_LEVEL);
    }

    public static void SetRapidFireLevel(int value)
    {
        PlayerPrefs.SetInt(RAPID_FIRE_LEVEL, value);
    }

    public static int GetRapidFireQuantity()
    {
        // The explicit 0 matches the PlayerPrefs default for a missing key.
        return PlayerPrefs.GetInt(RAPID_FIRE_QUANTITY, 0);
    }

    public static void SetRapidFireQuantity(int value)
    {
        PlayerPrefs.SetInt(RAPID_FIRE_QUANTITY, value);
    }

    /// <summary>
    /// Only levels 1 to 5 have a score key. Any other number returns -1 without touching storage,
    /// while a valid level with no saved score returns 0, so -1 marks an out-of-range request.
    /// </summary>
    public static int GetLevelScore(int levelNumber)
    {
        if (levelNumber == 1)
            return PlayerPrefs.GetInt(LEVEL_ONE_SCORE);
        else if (levelNumber == 2)
            return PlayerPrefs.GetInt(LEVEL_TWO_SCORE);
        else if (levelNumber == 3)
            return PlayerPrefs.GetInt(LEVEL_THREE_SCORE);
        else if (levelNumber == 4)
            return PlayerPrefs.GetInt(LEVEL_FOUR_SCORE);
        else if (levelNumber == 5)
            return PlayerPrefs.GetInt(LEVEL_FIVE_SCORE);
        // Reached for 0, negatives and anything above 5.
        return -1;
    }

    /// <summary>
    /// Numbers outside 1 to 5 match no branch, and the score is dropped without a write.
    /// </summary>
    public static void SetLevelScore(int value, int levelNumber)
    {
        if (levelNumber == 1)
            PlayerPrefs.SetInt(LEVEL_ONE_SCORE, value);
        else if (levelNumber == 2)
            PlayerPrefs.SetInt(LEVEL_TWO_SCORE, value);
        else if (levelNumber == 3)
            PlayerPrefs.SetInt(LEVEL_THREE_SCORE, value);
        else if (levelNumber == 4)
            PlayerPrefs.SetInt(LEVEL_FOUR_SCORE, value);
        else if (levelNumber == 5)
            PlayerPrefs.SetInt(LEVEL_FIVE_SCORE, value);
    }

    /// <summary>
    /// Writes only for levels 1 to 12; any other number is dropped without a write.
    /// </summary>
    public static void SetLevelCoinsPercentage(int value,int levelNumber)
    {
        if (levelNumber == 1)
            PlayerPrefs.SetInt(COINS_PERCENTAGE_LEVEL_ONE, value);
        else if (levelNumber == 2)
            PlayerPrefs.SetInt(COINS_PERCENTAGE_LEVEL_TWO, value);
        else if (levelNumber == 3)
            PlayerPrefs.SetInt(COINS_PERCENTAGE_LEVEL_THREE, value);
        else if (levelNumber == 4)
            PlayerPrefs.SetInt(COINS_PERCENTAGE_LEVEL_FOUR, value);
        else if (levelNumber == 5)
            PlayerPrefs.SetInt(COINS_PERCENTAGE_LEVEL_FIVE, value);
        else if (levelNumber == 6)
            PlayerPrefs.SetInt(COINS_PERCENTAGE_LEVEL_SIX, value);
        else if (levelNumber == 7)
            PlayerPrefs.SetInt(COINS_PERCENTAGE_LEVEL_SEVEN, value);
        else if (levelNumber == 8)
            PlayerPrefs.SetInt(COINS_PERCENTAGE_LEVEL_EIGHT, value);
        else if (levelNumber == 9)
            PlayerPrefs.SetInt(COINS_PERCENTAGE_LEVEL_NINE, value);
        else if (levelNumber == 10)
            PlayerPrefs.SetInt(COINS_PERCENTAGE_LEVEL_TEN, value);
        else if (levelNumber == 11)
            PlayerPrefs.SetInt(COINS_PERCENTAGE_LEVEL_ELEVEN, value);
        else if (levelNumber == 12)
            PlayerPrefs.SetInt(COINS_PERCENTAGE_LEVEL_TWELVE, value);
    }

    /// <summary>
    /// The last branch is a plain else. Level 12 and every number outside 1 to 11, including 0,
    /// negatives and values above 12, read level twelve's key. A setter call with those same
    /// numbers writes nothing, though.
    /// </summary>
    public static int GetLevelCoinsPercentage(int levelNumber)
    {
        if (levelNumber == 1)
            return PlayerPrefs.GetInt(COINS_PERCENTAGE_LEVEL_ONE);
        else if (levelNumber == 2)
            return PlayerPrefs.GetInt(COINS_PERCENTAGE_LEVEL_TWO);
        else if (levelNumber == 3)
            return PlayerPrefs.GetInt(COINS_PERCENTAGE_LEVEL_THREE);
        else if (levelNumber == 4)
            return PlayerPrefs.GetInt(COINS_PERCENTAGE_LEVEL_FOUR);
        else if (levelNumber == 5)
            return PlayerPrefs.GetInt(COINS_PERCENTAGE_LEVEL_FIVE);
        else if (levelNumber == 6)
            return PlayerPrefs.GetInt(COINS_PERCENTAGE_LEVEL_SIX);
        else if (levelNumber == 7)
            return PlayerPrefs.GetInt(COINS_PERCENTAGE_LEVEL_SEVEN);
        else if (levelNumber == 8)
            return PlayerPrefs.GetInt(COINS_PERCENTAGE_LEVEL_EIGHT);
        else if (levelNumber == 9)
            return PlayerPrefs.GetInt(COINS_PERCENTAGE_LEVEL_NINE);
        else if (levelNumber == 10)
            return PlayerPrefs.GetInt(COINS_PERCENTAGE_LEVEL_TEN);
        else if (levelNumber == 11)
            return PlayerPrefs.GetInt(COINS_PERCENTAGE_LEVEL_ELEVEN);
        else
            return PlayerPrefs.GetInt(COINS_PERCENTAGE_LEVEL_TWELVE);
    }

    /// <summary>
    /// Writes only for levels 1 to 12; other numbers are dropped.
    /// </summary>
    public static void SetLevelEnemyPercentage(int value, int levelNumber)
    {
        if (levelNumber == 1)
            PlayerPrefs.SetInt(ENEMY_PERCENTAGE_LEVEL_ONE, value);
        else if (levelNumber == 2)
            PlayerPrefs.SetInt(ENEMY_PERCENTAGE_LEVEL_TWO, value);
        else if (levelNumber == 3)
            PlayerPrefs.SetInt(ENEMY_PERCENTAGE_LEVEL_THREE, value);
        else if (levelNumber == 4)
            PlayerPrefs.SetInt(ENEMY_PERCENTAGE_LEVEL_FOUR, value);
        else if (levelNumber == 5)
            PlayerPrefs.SetInt(ENEMY_PERCENTAGE_LEVEL_FIVE, value);
        else if (levelNumber == 6)
            PlayerPrefs.SetInt(ENEMY_PERCENTAGE_LEVEL_SIX, value);
        else if (levelNumber == 7)
            PlayerPrefs.SetInt(ENEMY_PERCENTAGE_LEVEL_SEVEN, value);
        else if (levelNumber == 8)
            PlayerPrefs.SetInt(ENEMY_PERCENTAGE_LEVEL_EIGHT, value);
        else if (levelNumber == 9)
            PlayerPrefs.SetInt(ENEMY_PERCENTAGE_LEVEL_NINE, value);
        else if (levelNumber == 10)
            PlayerPrefs.SetInt(ENEMY_PERCENTAGE_LEVEL_TEN, value);
        else if (levelNumber == 11)
            PlayerPrefs.SetInt(ENEMY_PERCENTAGE_LEVEL_ELEVEN, value);
        else if (levelNumber == 12)
            PlayerPrefs.SetInt(ENEMY_PERCENTAGE_LEVEL_TWELVE, value);
    }

    /// <summary>
    /// As with the coins percentage, any number other than 1 to 11 reads level twelve's key, and
    /// unset keys read 0.
    /// </summary>
    public static int GetLevelEnemyPercentage(int levelNumber)
    {
        if (levelNumber == 1)
            return PlayerPrefs.GetInt(ENEMY_PERCENTAGE_LEVEL_ONE);
        else if (levelNumber == 2)
            return PlayerPrefs.GetInt(ENEMY_PERCENTAGE_LEVEL_TWO);
        else if (levelNumber == 3)
            return PlayerPrefs.GetInt(ENEMY_PERCENTAGE_LEVEL_THREE);
        else if (levelNumber == 4)
            return PlayerPrefs.GetInt(ENEMY_PERCENTAGE_LEVEL_FOUR);
        else if (levelNumber == 5)
            return PlayerPrefs.GetInt(ENEMY_PERCENTAGE_LEVEL_FIVE);
        else if (levelNumber == 6)
            return PlayerPrefs.GetInt(ENEMY_PERCENTAGE_LEVEL_SIX);
        else if (levelNumber == 7)
            return PlayerPrefs.GetInt(ENEMY_PERCENTAGE_LEVEL_SEVEN);
        else if (levelNumber == 8)
            return PlayerPrefs.GetInt(ENEMY_PERCENTAGE_LEVEL_EIGHT);
        else if (levelNumber == 9)
            return PlayerPrefs.GetInt(ENEMY_PERCENTAGE_LEVEL_NINE);
        else if (levelNumber == 10)
            return PlayerPrefs.GetInt(ENEMY_PERCENTAGE_LEVEL_TEN);
        else if (levelNumber == 11)
            return PlayerPrefs.GetInt(ENEMY_PERCENTAGE_LEVEL_ELEVEN);
        else
            return PlayerPrefs.GetInt(ENEMY_PERCENTAGE_LEVEL_TWELVE);
    }

    /// <summary>
    /// Writes only for levels 1 to 12; other numbers are dropped.
    /// </summary>
    public static void SetLevelPlayerHealthPercentage(int value, int levelNumber)
    {
        if (levelNumber == 1)
            PlayerPrefs.SetInt(PLAYER_PERCENTAGE_LEVEL_ONE, value);
        else if (levelNumber == 2)
            PlayerPrefs.SetInt(PLAYER_PERCENTAGE_LEVEL_TWO, value);
        else if (levelNumber == 3)
            PlayerPrefs.SetInt(PLAYER_PERCENTAGE_LEVEL_THREE, value);
        else if (levelNumber == 4)
            PlayerPrefs.SetInt(PLAYER_PERCENTAGE_LEVEL_FOUR, value);
        else if (levelNumber == 5)
            PlayerPrefs.SetInt(PLAYER_PERCENTAGE_LEVEL_FIVE, value);
        else if (levelNumber == 6)
            PlayerPrefs.SetInt(PLAYER_PERCENTAGE_LEVEL_SIX, value);
        else if (levelNumber == 7)
            PlayerPrefs.SetInt(PLAYER_PERCENTAGE_LEVEL_SEVEN, value);
        else if (levelNumber == 8)
            PlayerPrefs.SetInt(PLAYER_PERCENTAGE_LEVEL_EIGHT, value);
        else if (levelNumber == 9)
            PlayerPrefs.SetInt(PLAYER_PERCENTAGE_LEVEL_NINE, value);
        else if (levelNumber == 10)
            PlayerPrefs.SetInt(PLAYER_PERCENTAGE_LEVEL_TEN, value);
        else if (levelNumber == 11)
            PlayerPrefs.SetInt(PLAYER_PERCENTAGE_LEVEL_ELEVEN, value);
        else if (levelNumber == 12)
            PlayerPrefs.SetInt(PLAYER_PERCENTAGE_LEVEL_TWELVE, value);
    }

    /// <summary>
    /// Any number other than 1 to 11 reads level twelve's key; unset keys read 0.
    /// </summary>
    public static int GetLevelPlayerHealthPercentage(int levelNumber)
    {
        if (levelNumber == 1)
            return PlayerPrefs.GetInt(PLAYER_PERCENTAGE_LEVEL_ONE);
        else if (levelNumber == 2)
            return PlayerPrefs.GetInt(PLAYER_PERCENTAGE_LEVEL_TWO);
        else if (levelNumber == 3)
            return PlayerPrefs.GetInt(PLAYER_PERCENTAGE_LEVEL_THREE);
        else if (levelNumber == 4)
            return PlayerPrefs.GetInt(PLAYER_PERCENTAGE_LEVEL_FOUR);
        else if (levelNumber == 5)
            return PlayerPrefs.GetInt(PLAYER_PERCENTAGE_LEVEL_FIVE);
        else if (levelNumber == 6)
            return PlayerPrefs.GetInt(PLAYER_PERCENTAGE_LEVEL_SIX);
        else if (levelNumber == 7)
            return PlayerPrefs.GetInt(PLAYER_PERCENTAGE_LEVEL_SEVEN);
        else if (levelNumber == 8)
            return PlayerPrefs.GetInt(PLAYER_PERCENTAGE_LEVEL_EIGHT);
        else if (levelNumber == 9)
            return PlayerPrefs.GetInt(PLAYER_PERCENTAGE_LEVEL_NINE);
        else if (levelNumber == 10)
            return PlayerPrefs.GetInt(PLAYER_PERCENTAGE_LEVEL_TEN);
        else if (levelNumber == 11)
            return PlayerPrefs.GetInt(PLAYER_PERCENTAGE_LEVEL_ELEVEN);
        else
            return PlayerPrefs.GetInt(PLAYER_PERCENTAGE_LEVEL_TWELVE);
    }

    /// <summary>
    /// Writes only for levels 1 to 12; other numbers are dropped.
    /// </summary>
    public static void SetLevelPlayerDamagedState(int value, int levelNumber)
    {
        if (levelNumber == 1)
            PlayerPrefs.SetInt(PLAYER_DAMAGED_LEVEL_ONE, value);
        else if (levelNumber == 2)
            PlayerPrefs.SetInt(PLAYER_DAMAGED_LEVEL_TWO, value);
        else if (levelNumber == 3)
            PlayerPrefs.SetInt(PLAYER_DAMAGED_LEVEL_THREE, value);
        else if (levelNumber == 4)
            PlayerPrefs.SetInt(PLAYER_DAMAGED_LEVEL_FOUR, value);
        else if (levelNumber == 5)
            PlayerPrefs.SetInt(PLAYER_DAMAGED_LEVEL_FIVE, value);
        else if (levelNumber == 6)
            PlayerPrefs.SetInt(PLAYER_DAMAGED_LEVEL_SIX, value);
        else if (levelNumber == 7)
            PlayerPrefs.SetInt(PLAYER_DAMAGED_LEVEL_SEVEN, value);
        else if (levelNumber == 8)
            PlayerPrefs.SetInt(PLAYER_DAMAGED_LEVEL_EIGHT, value);
        else if (levelNumber == 9)
            PlayerPrefs.SetInt(PLAYER_DAMAGED_LEVEL_NINE, value);
        else if (levelNumber == 10)
            PlayerPrefs.SetInt(PLAYER_DAMAGED_LEVEL_TEN, value);
        else if (levelNumber == 11)
            PlayerPrefs.SetInt(PLAYER_DAMAGED_LEVEL_ELEVEN, value);
        else if (levelNumber == 12)
            PlayerPrefs.SetInt(PLAYER_DAMAGED_LEVEL_TWELVE, value);
    }

    /// <summary>
    /// Any number other than 1 to 11 reads level twelve's key; unset keys read 0.
    /// </summary>
    public static int GetLevelPlayerDamagedState(int levelNumber)
    {
        if (levelNumber == 1)
            return PlayerPrefs.GetInt(PLAYER_DAMAGED_LEVEL_ONE);
        else if (levelNumber == 2)
            return PlayerPrefs.GetInt(PLAYER_DAMAGED_LEVEL_TWO);
        else if (levelNumber == 3)
            return PlayerPrefs.GetInt(PLAYER_DAMAGED_LEVEL_THREE);
        else if (levelNumber == 4)
            return PlayerPrefs.GetInt(PLAYER_DAMAGED_LEVEL_FOUR);
        else if (levelNumber == 5)
            return PlayerPrefs.GetInt(PLAYER_DAMAGED_LEVEL_FIVE);
        else if (levelNumber == 6)
            return PlayerPrefs.GetInt(PLAYER_DAMAGED_LEVEL_SIX);
        else if (levelNumber == 7)
            return PlayerPrefs.GetInt(PLAYER_DAMAGED_LEVEL_SEVEN);
        else if (levelNumber == 8)
            return PlayerPrefs.GetInt(PLAYER_DAMAGED_LEVEL_EIGHT);
        else if (levelNumber == 9)
            return PlayerPrefs.GetInt(PLAYER_DAMAGED_LEVEL_NINE);
        else if (levelNumber == 10)
            return PlayerPrefs.GetInt(PLAYER_DAMAGED_LEVEL_TEN);
        else if (levelNumber == 11)
            return PlayerPrefs.GetInt(PLAYER_DAMAGED_LEVEL_ELEVEN);
        else
            return PlayerPrefs.GetInt(PLAYER_DAMAGED_LEVEL_TWELVE);
    }

    /// <summary>
    /// Stores the quantity as given. No upper or lower bound is applied here.
    /// </summary>
    public static void SetEnergyQuantity(int quantity)
    {
        PlayerPrefs.SetInt(ENERGY_QUANTITY, quantity);
    }

    public static int GetEnergyQuantity()
    {
        // Energy reads 0 until SetEnergyQuantity writes it.
        return PlayerPrefs.GetInt(ENERGY_QUANTITY);
    }

    public static void SetDailySpinStatus(int value)
    {
        PlayerPrefs.SetInt(DAILY_SPIN_KEY, value);
    }

    public static int GetDailySpinStatus()
    {
        // Reads 0 until SetDailySpinStatus has written a value.
        return PlayerPrefs.GetInt(DAILY_SPIN_KEY);
    }

    /// <summary>
    /// Only levels 1 to 10 have a difficulty key, while scores stop at 5 and percentages at 12. Any
    /// other level number falls through the switch without writing or saving.
    /// </summary>
    public static void SetLevelDifficulty(int levelNumber, int Difficulty)
    {
        switch (levelNumber)
        {
            case 1:
                PlayerPrefs.SetInt(LEVEL_ONE_DIFFICULTY, Difficulty);
                // Each case flushes to disk right after its write. A difficulty change therefore
                // survives a crash without waiting for a later Save, and the flush also writes any
                // other pending changes.
                PlayerPrefs.Save();
                break;
            case 2:
                PlayerPrefs.SetInt(LEVEL_TWO_DIFFICULTY, Difficulty);
                PlayerPrefs.Save();
                break;
            case 3:
                PlayerPrefs.SetInt(LEVEL_THREE_DIFFICULTY, Difficulty);
                PlayerPrefs.Save();
                break;
            case 4:
                PlayerPrefs.SetInt(LEVEL_FOUR_DIFFICULTY, Difficulty);
                PlayerPrefs.Save();
                break;
            case 5:
                PlayerPrefs.SetInt(LEVEL_FIVE_DIFFICULTY, Difficulty);
                PlayerPrefs.Save();
                break;
            case 6:
                PlayerPrefs.SetInt(LEVEL_SIX_DIFFICULTY, Difficulty);
                PlayerPrefs.Save();
                break;
            case 7:
                PlayerPrefs.SetInt(LEVEL_SEVEN_DIFFICULTY, Difficulty);
                PlayerPrefs.Save();
                break;
            case 8:
                PlayerPrefs.SetInt(LEVEL_EIGHT_DIFFICULTY, Difficulty);
                PlayerPrefs.Save();
                break;
            case 9:
                PlayerPrefs.SetInt(LEVEL_NINE_DIFFICULTY, Difficulty);
                PlayerPrefs.Save();
                break;
            case 10:
                PlayerPrefs.SetInt(LEVEL_TEN_DIFFICULTY, Difficulty);
                PlayerPrefs.Save();
                break;

        }
    }

    /// <summary>
    /// Returns 0 both for a level whose difficulty was never set and for level numbers outside 1 to
    /// 10.
    /// </summary>
    public static int GetLevelDifficulty(int levelNumber)
    {
        switch (levelNumber)
        {
            case 1:
                return PlayerPrefs.GetInt(LEVEL_ONE_DIFFICULTY,0);
                
            case 2:
                return PlayerPrefs.GetInt(LEVEL_TWO_DIFFICULTY, 0);
                
            case 3:
                return PlayerPrefs.GetInt(LEVEL_THREE_DIFFICULTY,0);
                
            case 4:
                return PlayerPrefs.GetInt(LEVEL_FOUR_DIFFICULTY, 0);
                
            case 5:
                return PlayerPrefs.GetInt(LEVEL_FIVE_DIFFICULTY, 0);
                
            case 6:
                return PlayerPrefs.GetInt(LEVEL_SIX_DIFFICULTY, 0);
                
            case 7:
                return PlayerPrefs.GetInt(LEVEL_SEVEN_DIFFICULTY, 0);
                
            case 8:
                return PlayerPrefs.GetInt(LEVEL_EIGHT_DIFFICULTY, 0);
                
            case 9:
                return PlayerPrefs.GetInt(LEVEL_NINE_DIFFICULTY, 0);
                
            case 10:
                return PlayerPrefs.GetInt(LEVEL_TEN_DIFFICULTY, 0);
                
        }

        // Reached only for level numbers that have no difficulty key.
        return 0;
    }

    /// <summary>
    /// Unlike most setters here, this one saves to disk immediately. Every call pays for a write,
    /// but the star count is never left only in memory.
    /// </summary>
    public static void SetStars(int value)
    {
        PlayerPrefs.SetInt(STARS_QUANTITY, value);
        PlayerPrefs.Save();
    }

    public static int GetStars()
    {
        // Reads 0 until SetStars has run.
        return PlayerPrefs.GetInt(STARS_QUANTITY);
    }

    public static void SetFreeGift(int value)
    {
        PlayerPrefs.SetInt(FREE_GIFT_KEY, value);
    }

    public static int GetFreeGift()
    {
        // Reads 0 until SetFreeGift has written a value.
        return PlayerPrefs.GetInt(FREE_GIFT_KEY);
    }

    public static void SetCoinsCollectionAchievementLevel(int value)
    {
        PlayerPrefs.SetInt(COINS_COLLECTION_ACHIEVEMENT_CLAIMED_LEVEL, value);
    }

    public static int GetCoinsCollectionAchievementLevel()
    {
        // The explicit default 0 is the same as omitting it; the same holds for the other
        // achievement level reads below.
        return PlayerPrefs.GetInt(COINS_COLLECTION_ACHIEVEMENT_CLAIMED_LEVEL, 0);
    }

    public static void SetEnemyKillAchievementLevel(int value)
    {
        PlayerPrefs.SetInt(ENEMY_KILL_ACHIEVEMENT_CLAIMED_LEVEL, value);
    }

    public static int GetEnemyKillAchievementLevel()
    {
        return PlayerPrefs.GetInt(ENEMY_KILL_ACHIEVEMENT_CLAIMED_LEVEL, 0);
    }
    public static void SetUpgradeShipAchievementLevel(int value)
    {
        PlayerPrefs.SetInt(UPGRADE_SHIP_ACHIEVEMENT_CLAIMED_LEVEL, value);
    }

    public static int GetUpgradeShipAchievementLevel()
    {
        return PlayerPrefs.GetInt(UPGRADE_SHIP_ACHIEVEMENT_CLAIMED_LEVEL, 0);
    }
    public static void SetUpgradeMagnetAchievementLevel(int value)
    {
        PlayerPrefs.SetInt(UPGRADE_MAGNET_ACHIEVEMENT_CLAIMED_LEVEL, value);
    }

    public static int GetUpgradeMagnetAchievementLevel()
    {
        return PlayerPrefs.GetInt(UPGRADE_MAGNET_ACHIEVEMENT_CLAIMED_LEVEL, 0);
    }

    public static void SetUpgradeHealthAchievementLevel(int value)
    {
        PlayerPrefs.SetInt(UPGRADE_HEALTH_ACHIEVEMENT_CLAIMED_LEVEL, value);
    }

    public static int GetUpgradeHealthAchievementLevel()
    {
        return PlayerPrefs.GetInt(UPGRADE_HEALTH_ACHIEVEMENT_CLAIMED_LEVEL, 0);
    }
    public static void SetRapidFireAchievementLevel(int value)
    {
        PlayerPrefs.SetInt(UPGRADE_RAPID_FIRE_ACHIEVEMENT_CLAIMED_LEVEL, value);
    }

    public static int GetRapidFireAchievementLevel()
    {
        return PlayerPrefs.GetInt(UPGRADE_RAPID_FIRE_ACHIEVEMENT_CLAIMED_LEVEL, 0);
    }

    public static void SetUpgradeShieldAchievementLevel(int value)
    {
        PlayerPrefs.SetInt(UPGRADE_SHIELD_ACHIEVEMENT_CLAIMED_LEVEL, value);
    }

    public static int GetUpgradeShieldAchievementLevel()
    {
        return PlayerPrefs.GetInt(UPGRADE_SHIELD_ACHIEVEMENT_CLAIMED_LEVEL, 0);
    }

    public static void SetGiftCollectionAchievementLevel(int value)
    {
        PlayerPrefs.SetInt(FREE_GIFT_COLLECTION_ACHIEVEMENT_CLAIMED_LEVEL, value);
    }

    public static int GetGiftCollectionAchievementLevel()
    {
        return PlayerPrefs.GetInt(FREE_GIFT_COLLECTION_ACHIEVEMENT_CLAIMED_LEVEL, 0);
    }

    public static void SetBossEnemyKillAchievementLevel(int value)
    {
        PlayerPrefs.SetInt(BOSS_ENEMY_KILL_ACHIEVEMENT_CLAIMED_LEVEL, value);
    }

    public static int GetBossEnemyKillAchievementLevel()
    {
        return PlayerPrefs.GetInt(BOSS_ENEMY_KILL_ACHIEVEMENT_CLAIMED_LEVEL, 0);
    }

    public static int GetAchievementsClaim()
    {
        // Reads 0 until SetAchievementsClaim has written a value.
        return PlayerPrefs.GetInt(ACHIEVEMENTS_CLAIM_KEY);
    }

    public static void SetAchievementsClaim(int value)
    {
        PlayerPrefs.SetInt(ACHIEVEMENTS_CLAIM_KEY, value);
    }

    public static int GetEnergyNotificationId()
    {
        // Reads 0 until an id has been stored.
        return PlayerPrefs.GetInt(ENERGY_NOTIFICATION_ID_KEY);
    }

    public static void SetEnergyNotificationId(int value)
    {
        PlayerPrefs.SetInt(ENERGY_NOTIFICATION_ID_KEY, value);
    }

    /// <summary>
    /// Stored under the ad level counter key, so GetLevelsPlayed and this setter must keep using
    /// that same key.
    /// </summary>
    public static void SetLevelsPlayed(int value)
    {
        PlayerPrefs.SetInt(AD_LEVEL_COUNTER_KEY, value);
    }

    public static int GetLevelsPlayed()
    {
        // Reads 0 until SetLevelsPlayed has run.
        return PlayerPrefs.GetInt(AD_LEVEL_COUNTER_KEY);
    }

    public static string GetEnergyTime()
    {
        // The time is kept as a string, and its format is whatever SetEnergyTime was given. The
        // caller is responsible for parsing it back into a time.
        return PlayerPrefs.GetString(ENERGY_RESTORATION_TIME);
    }

    public static void SetEnergyTime(string time)
    {
        PlayerPrefs.SetString(ENERGY_RESTORATION_TIME,time);
    }

	public static int GetSpinValue(){

		// Reads 0 until SetSpinValue has run.
		return PlayerPrefs.GetInt (AUTO_SPIN_KEY);
	}
	/// <summary>
	/// The value passed in is advanced by 60 before it is stored, so it is not saved as given. For
	/// example, 0 stores 60, 120 stores 180 and 300 stores 360.
	/// </summary>
	public static void SetSpinValue(int value){
        value += 60;
        // The test is strictly greater, so exactly 360 is kept. Past that the value restarts at
        // 30, not 0: passing 301 gives 361, which is stored as 30.
        if(value > 360)
        {
            value = 30;
        }


		// Like most setters here, this does not call Save.
		PlayerPrefs.SetInt (AUTO_SPIN_KEY, value);

	}

    /// <summary>
    /// Erases every PlayerPrefs key the app owns, not just the keys named in this class. Afterwards
    /// each getter returns its default: "1 0 0 0 0" for guns, "{}" for chests and achievements,
    /// null for the loadout, 1 for evolution level and free gift ads count, and 0 for the int reads
    /// that have no other default.
    /// </summary>
    public static void DeleteAll()
    {
        PlayerPrefs.DeleteAll();
    }

}
