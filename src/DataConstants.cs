using UnityEngine;

/// <summary>
/// Tags, scene names, resource paths and event keys shared by the game's scripts. Every event key
/// is a distinct string, since EventHub tells events apart by name only.
/// </summary>
public static class DataConstants
{
    #region Tags

    /// <summary>
    /// The ship object that carries PlayerMovement. ReleaseToPool compares with the literal
    /// "Player", so the value must stay the same.
    /// </summary>
    public const string STR_PLAYER_TAG = "Player";

    /// <summary>
    /// The ship's child that carries PlayerHealth and takes the hits.
    /// </summary>
    public const string STR_PLAYER_BODY_TAG = "PlayerBody";

    public const string STR_PLAYER_BULLET_TAG = "PlayerBullet";

    public const string STR_ENEMY_BULLET_TAG = "EnemyBullet";

    /// <summary>
    /// Waves compares prefab tags with the literal "Enemy".
    /// </summary>
    public const string ENEMY_TAG = "Enemy";

    /// <summary>
    /// BaseEnemy and PlayerHealth look the waves object up with the literal "Wave".
    /// </summary>
    public const string STR_WAVE_TAG = "Wave";

    #endregion Tags

    #region Scenes

    public const string MAIN_MENU_SCENE = "MainMenu";

    #endregion Scenes

    #region Resource paths

    public const string LOADING_UI_PATH = "LoadingUI";
    public const string LEVEL_DESIGN_ASSET_PATH = "LevelDesign";
    public const string RESOURCES_HEALTHBAR_PATH = "HealthBar";
    public const string RESOURCES_COLLECTIBLE_INDICATION_ICON_PATH = "CollectibleIndicator";

    /// <summary>
    /// A prefix: BaseEnemy appends the gun level (2 to 10), e.g. "PowerUpIcon2".
    /// </summary>
    public const string RESOURCES_POWER_UP_COLLECTIBLE_ICON_PATH = "PowerUpIcon";

    public const string SHOP_ITEM_CELL_UI_PATH = "ShopItemCell";

    #endregion Resource paths

    #region Event keys

    public const string ADD_COINS_COLLECTED_EVENT_KEY = "AddCoinsCollected";
    public const string BONUS_ON_ENEMY_KILLED_EVENT_KEY = "BonusOnEnemyKilled";
    public const string BOSS_DEATH_GAMEOVER_EVENT_KEY = "BossDeathGameOver";
    public const string CHANGE_GUNS_EVENT_STR = "ChangeGuns";
    public const string COINS_SPAWNED_EVENT_KEY = "CoinsSpawned";
    public const string DETONATE_AIR_MINE_EVENT_KEY = "DetonateAirMine";
    public const string DOUBLE_COINS_EVENT_KEY = "DoubleCoins";
    public const string ENEMY_KILLED_EVENT_KEY = "EnemyKilled";
    public const string ENEMY_SPAWNED_EVENT_KEY = "EnemySpawned";
    public const string EXTRA_HEALTH_EVENT_KEY = "ExtraHealth";
    public const string FIRST_WAVE_SPAWN = "FirstWaveSpawn";
    public const string FREE_GIFT_EVENT_KEY = "FreeGift";
    public const string HEALTH_SLIDER_VALUE_CHANGE_EVENT_KEY = "HealthSliderValueChange";
    public const string HIDE_BOSS_TEXT_EVENT_KEY = "HideBossText";
    public const string HIDE_EXTRA_LIFE_BUTTON_EVENT_KEY = "HideExtraLifeButton";
    public const string HIDE_HEALTH_PERCENTAGE_EVENT_KEY = "HideHealthPercentage";
    public const string LEVEL_COMPLETED_EVENT_KEY = "LevelCompleted";
    public const string LEVEL_FAILED_EVENT_KEY = "LevelFailed";
    public const string PLAYER_DEATH_GAMEOVER_EVENT_KEY = "PlayerDeathGameOver";
    public const string PLAYER_HEALTH_REFERENCE_EVENT_KEY = "PlayerHealthReference";
    public const string POST_VIDEO_AD_KEY = "PostVideoAd";
    public const string REMOVE_ENEMY_FROM_LIST_EVENT_KEY = "RemoveEnemyFromList";
    public const string RESUME_DAMAGE_EVENT_KEY = "ResumeDamage";
    public const string SAVE_REWARD_EVENT_KEY = "SaveReward";
    public const string SET_COINS_TEXT_EVENT_KEY = "SetCoinsText";
    public const string SET_SCORE_EVENT_KEY = "SetScore";
    public const string SHOW_BOSS_TEXT_EVENT_KEY = "ShowBossText";
    public const string SHOW_ENEMY_STATS_EVENT_KEY = "ShowEnemyStats";
    public const string SHOW_EXTRA_LIFE_BUTTON_EVENT_KEY = "ShowExtraLifeButton";
    public const string SHOW_HEALTH_PERCENTAGE_EVENT_KEY = "ShowHealthPercentage";
    public const string SHOW_HEALTH_WITH_WAIT_EVENT_KEY = "ShowHealthWithWait";
    public const string STOP_DAMAGE_BOSS_DEATH_EVENT_KEY = "StopDamageBossDeath";
    public const string STOP_DAMAGE_EVENT_KEY = "StopDamage";
    public const string STR_EVENT_ENEMY_DESTROYED = "EnemyDestroyed";
    public const string STR_EVENT_GAME_PAUSED = "GamePaused";
    public const string STR_EVENT_GAME_UNPAUSED = "GameUnpaused";
    public const string UPDATE_MAIN_COINS_KEY = "UpdateMainCoins";
    public const string WAIT_COMPLETED_FOR_EXTRA_LIFE_EVENT_KEY = "WaitCompletedForExtraLife";

    #endregion Event keys
}
