/*
 * Holds the player's currencies, consumables and upgrade levels as a singleton that survives scene
 * loads. Awake loads the values through PlayerPrefsManager, and every change is written straight
 * back through the matching setter. Coins and the materials are cached in fields, while the
 * magnet, shield, gun, health and rapid-fire levels are read from PlayerPrefsManager each time
 * they are asked for. The mega bomb and shield are static objects whose level or quantity is
 * changed, then saved. Rewards arrive either as a whole RewardItems bundle through AddReward or as
 * a single type and amount stored by SetReward and applied on the save-reward event.
 */
using UnityEngine;
using System;

[CreateAssetMenu]
public class PlayerInventory : MonoBehaviour
{
    public static PlayerInventory instance;

    private static MegabombConsumable _megaBomb;
    private static ShieldConsumable _shield;
    private static Magnet _magnet;

    int gunLevel;
    int currentShip;
    int playerHealthLevel;
    int rapidFireLevel;

    int coins;
    int _odFrags;
    int _powerGems;
    int _evoStone;
    int _shipEvoLevel;

    int dayCounter;

    bool hasCoinDoubler;

    ShipLoadOut _shipLoadout;
    ChestManager _chestManager;

    DateTime lastLoginDate;
    #region Events

    private void OnEnable()
    {
        EventHub.AttachListener(DataConstants.ADD_COINS_COLLECTED_EVENT_KEY, AddCoinsCollected);
        EventHub.AttachListener(DataConstants.SAVE_REWARD_EVENT_KEY, SaveReward);
    }

    private void OnDisable()
    {
        EventHub.DetachListener(DataConstants.ADD_COINS_COLLECTED_EVENT_KEY, AddCoinsCollected);
        EventHub.DetachListener(DataConstants.SAVE_REWARD_EVENT_KEY, SaveReward);
    }

    #endregion Events
    /// <summary>
    /// The first instance is kept across scenes, and later copies destroy their GameObject. Destroy
    /// takes effect at the end of the frame, so a copy still runs the lines below first.
    /// </summary>
    private void Awake()
    {
        if (instance == null)
        {
            instance = FindObjectOfType<PlayerInventory>();
            DontDestroyOnLoad(gameObject);
        }
        else if (instance != this)
        {
            Destroy(gameObject);

        }
        // A new ChestManager is built on every Awake; no saved chests are loaded here.
        _chestManager = new ChestManager();
        Initialize();
    }

    private void Start()
    {
    }

    void Initialize()
    {
        _odFrags = PlayerPrefsManager.GetODFrag();
        _powerGems = PlayerPrefsManager.GetPowerGems();
        _evoStone = PlayerPrefsManager.GetEvolutionStone();
        _shipEvoLevel = PlayerPrefsManager.GetShipEvoLevel();
        _shipLoadout = new ShipLoadOut();
        _shipLoadout.Initialize();
        coins = PlayerPrefsManager.GetCoins();
        _megaBomb = new MegabombConsumable(PlayerPrefsManager.GetMegabombLevel(), PlayerPrefsManager.GetMegabombQuantity());
        _shield = new ShieldConsumable(PlayerPrefsManager.GetShieldLevel(), PlayerPrefsManager.GetShieldQuantity());
        _magnet = new Magnet();

        currentShip = GetCurrentShip();
        gunLevel = GetGunLevel();


    }

    /// <summary>
    /// Coins, shields and mega bombs go through their add methods, and the other amounts go through
    /// property setters that save as they write.
    /// </summary>
    public void AddReward(RewardItems items)
    {
        AddCoins(items.Coins);
        AddShield(items.Shields);
        AddMegabomb(items.MegaBomb);
        ODFrags += items.OdFrags;
        PowerGems += items.PowerGems;
        EvoStone += items.EvoStones;
    }
    /// <summary>
    /// The saved status is a space-separated list indexed from 1. Unlocking ship 2 of "0 0 0"
    /// writes "0 1 0". A shipNo of 0 or past the list end throws IndexOutOfRangeException.
    /// </summary>
    public void UnlockShip(int shipNo)
    {
        string[] Unlocks = PlayerPrefsManager.GetGunsUnlockedStatus().Split(' ');
        Unlocks[shipNo - 1] = "1";
        string status = string.Empty;
        foreach (var Unlock in Unlocks)
        {
            // Each entry gets a trailing space, which TrimEnd removes: "0 1 0 " becomes "0 1 0".
            status += Unlock + " ";
        }
        PlayerPrefsManager.SetGunsUnlockedStatus(status.TrimEnd());
    }

    public void AddCoinsCollected()
    {
        // Adds the coins gathered in the current level, read from LevelManager, when the add-coins
        // event fires.
        instance.coins += LevelManager.instance.coinsCollected;
        PlayerPrefsManager.SetCoins();
    }

    public void AddCoins(int profit)
    {
        instance.coins += profit;
        PlayerPrefsManager.SetCoins();

    }

    /// <summary>
    /// The achievements total is lowered only when it holds at least the cost, but the player's
    /// coins are lowered regardless, so 100 coins minus 150 gives -50.
    /// </summary>
    public void SubtractCoins(int cost)
    {
        if (AchievmentsInventory.instance.Coins >= cost)
        {

            AchievmentsInventory.instance.Coins -= cost;
        }
        else
        {
            AchievmentsInventory.instance.Coins = AchievmentsInventory.instance.Coins;
        }
        instance.coins -= cost;
        PlayerPrefsManager.SetCoins();
    }

    public int GetCoins()
    {
        return instance.coins;
    }

    public MegabombConsumable GetMegabomb()
    {
        return _megaBomb;
    }


    public ShieldConsumable GetShield()
    {
        return _shield;
    }

    public void UpgradeMegabomb()
    {
        int level = _megaBomb.GetLevel();
        _megaBomb.SetLevel(level + 1);
        PlayerPrefsManager.SetMegabombLevel();
        AchievmentsInventory.instance.CheckForAchivemntToClaim();
    }


    public void AddMegabomb(int amount = 1)
    {
        int quan = _megaBomb.GetQuantity();
        _megaBomb.SetQuantity(quan + amount);
        PlayerPrefsManager.SetMegabombQuantity();
    }
    public void SubtractMegabomb()
    {
        int quan = _megaBomb.GetQuantity();
        // No check is made here before subtracting, so a quantity of 0 is passed on as -1.
        _megaBomb.SetQuantity(quan - 1);
        PlayerPrefsManager.SetMegabombQuantity();
    }


    public void AddShield(int amount = 1)
    {
        int quan = _shield.GetQuantity();
        _shield.SetQuantity(quan + amount);
        PlayerPrefsManager.SetShieldQuantity();
    }
    public void SubtractShield()
    {
        int quan = _shield.GetQuantity();
        _shield.SetQuantity(quan - 1);
        PlayerPrefsManager.SetShieldQuantity();
    }

    public void UpgradeShield()
    {
        int level = _shield.GetLevel();
        _shield.SetLevel(level + 1);
        PlayerPrefsManager.SetShieldLevel();
        AchievmentsInventory.instance.CheckForAchivemntToClaim();
    }

    public void UpgradeMagnet()
    {
        int magnetTempLevel = PlayerPrefsManager.GetMagnetLevel();
        // Caps the magnet level at 10: level 9 becomes 10, level 10 stays at 10, and the
        // achievement check runs either way.
        if (magnetTempLevel + 1 < 11)
        {
            PlayerPrefsManager.SetMagnetLevel(magnetTempLevel + 1);
        }
        AchievmentsInventory.instance.CheckForAchivemntToClaim();
    }

    public void UpgradeGun()
    {
        _shipLoadout.UpgradeGun();
        AchievmentsInventory.instance.CheckForAchivemntToClaim();
    }

    public int GetMagnetLevel()
    {
        return PlayerPrefsManager.GetMagnetLevel();
    }

    public int GetShieldLevel()
    {
        return PlayerPrefsManager.GetShieldLevel();
    }

    public int GetGunLevel()
    {
        return PlayerPrefsManager.GetGunLevel();
    }
    public int GetMegabombLevel()
    {
        return PlayerPrefsManager.GetMegabombLevel();
    }
    public int GetCurrentShip()
    {
        return PlayerPrefsManager.GetCurrentSelectedShip();
    }

    public void UpgradeHealthLevel()
    {
        // Reads the saved level through the getter and writes it back plus one through the setter;
        // PlayerHealth.Awake uses this level to size the maximum health.
        PlayerHealthLevel++;
        AchievmentsInventory.instance.CheckForAchivemntToClaim();
    }

    public void UpgradeRapidFireLevel()
    {
        // Reads the saved level rather than the cached field before adding one, so earlier direct
        // writes to the saved value are counted.
        rapidFireLevel = PlayerPrefsManager.GetRapidFireLevel();
        rapidFireLevel++;
        PlayerPrefsManager.SetRapidFireLevel(rapidFireLevel);
        Debug.Log("Rapid fire in playerinventory line 254" + PlayerPrefsManager.GetRapidFireLevel());
        AchievmentsInventory.instance.CheckForAchivemntToClaim();
    }
    public void SetDays(int value)
    {
        PlayerPrefsManager.SetDays(value);
    }
    public int GetDays()
    {
        return PlayerPrefsManager.GetDays();
    }
    public int ODFrags
    {
        get { return _odFrags; }
        // Each currency setter saves its new value at once, so += on these properties is also
        // persisted.
        set { _odFrags = value; PlayerPrefsManager.SetODFRAG(_odFrags); }
    }

    public int PowerGems
    {
        get { return _powerGems; }
        set { _powerGems = value; PlayerPrefsManager.SetPowerGems(_powerGems); }
    }

    public int EvoStone
    {
        get { return _evoStone; }
        set { _evoStone = value; PlayerPrefsManager.SetEvoStone(_evoStone); }
    }

    public int ShipEvoLevel
    {
        get { return _shipEvoLevel; }
        set
        {
            _shipEvoLevel = value; PlayerPrefsManager.SetShipEvoLevel(_shipEvoLevel);
        }
    }

    public ShipLoadOut ShipLoadout
    {
        get { return _shipLoadout; }
        private set { _shipLoadout = value; }
    }

    public int PlayerHealthLevel
    {
        get
        {
            // The getter always reads the saved value; the field is only written by the setter.
            return PlayerPrefsManager.GetPlayerHealthLevel();
        }
        set
        {
            playerHealthLevel = value;
            PlayerPrefsManager.SetPlayerHealthLevel(playerHealthLevel);
        }
    }

    public int RapidFireLevel
    {
        get
        {
            return PlayerPrefsManager.GetRapidFireLevel();
        }
        set
        {
            rapidFireLevel = value;
            PlayerPrefsManager.SetRapidFireLevel(rapidFireLevel);
        }
    }

    /// <summary>
    /// Goes through the static instance, so the extension methods reach the singleton's chest
    /// manager whichever PlayerInventory they are called on.
    /// </summary>
    public ChestManager ChestManager { get { return instance._chestManager; } }

    private void SaveReward()
    {
        // Only coin rewards are applied, using the type and amount stored by the last SetReward
        // call.
        if (reward == RewardItems.Rewards.coins)
        {
            instance.AddCoins(quantity);
        }
    }

    RewardItems.Rewards reward;
    int quantity;
    public void SetReward(RewardItems.Rewards rewardtype, int amount)
    {
        reward = rewardtype;
        quantity = amount;
    }
}

public static class PlayerInventoryExtensions
{
    public static void AddChest(this PlayerInventory p, ChestModel c)
    {
        p.ChestManager.AddChest(c);
    }

    public static int ChestCount(this PlayerInventory p)
    {
        return p.ChestManager.GetCount();
    }

}
