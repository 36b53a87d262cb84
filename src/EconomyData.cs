/*
 * Holds the shop and enhancement price tables as a ScriptableObject asset. It combines them with
 * the player's current levels and quantities, read from PlayerPrefsManager and PlayerInventory,
 * into plain container objects that describe the next purchase. Each enhancement entry stores one
 * PricesAndDescription per upgrade level, so the array length is the number of levels and a level
 * number doubles as the index of the next price. Shop entries hold a single price and a maximum
 * quantity. EconomyTesterClass sits alongside: on Start it writes chosen values straight into
 * PlayerPrefs keys and prints the current levels.
 */
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;
using System;

[Serializable]
public class EconomyData : ScriptableObject
{
    public int coinsForTheFirstTime;
    [ ShowInInspector]
    public List<ShopItemAndPrice> shopItems;
    [ ShowInInspector]
    [Space(40)]
    public List<EnhancementsItemsAndPrice> enhancementItems;

    /// <summary>
    /// Maps each enhancement type to where its current level is stored: player health comes from
    /// PlayerInventory and the listed others from PlayerPrefsManager. Types not listed fall through
    /// to 1.
    /// </summary>
    public int GetLevelNoOfItem(EnhancementPurchaseAbleItemTypes item)
    {
        switch (item)
        {
            case EnhancementPurchaseAbleItemTypes.magnet:
                 return PlayerPrefsManager.GetMagnetLevel();
                
            case EnhancementPurchaseAbleItemTypes.megaBomb:
                 return PlayerPrefsManager.GetMegabombLevel();

            case EnhancementPurchaseAbleItemTypes.gunUpgrade:
                return PlayerPrefsManager.GetGunLevel();

            case EnhancementPurchaseAbleItemTypes.shield:
                return PlayerPrefsManager.GetShieldLevel();
            case EnhancementPurchaseAbleItemTypes.playerHealth:
                return PlayerInventory.instance.PlayerHealthLevel;
            case EnhancementPurchaseAbleItemTypes.rapidFire:
                return PlayerPrefsManager.GetRapidFireLevel();


        }
        return 1;
    }

    /// <summary>
    /// Same pattern for shop stock: megabomb and shield quantities come from the inventory objects
    /// and rapid fire from PlayerPrefsManager. Other types return 1.
    /// </summary>
    public int GetQuantityOfItem(ShopPurchaseAbleItemTypes item)
    {
        switch (item)
        {
            case ShopPurchaseAbleItemTypes.megaBomb:
                return PlayerInventory.instance.GetMegabomb().GetQuantity();
                
            case ShopPurchaseAbleItemTypes.shield:
                return PlayerInventory.instance.GetShield().GetQuantity();

            case ShopPurchaseAbleItemTypes.rapidFire:
                return PlayerPrefsManager.GetRapidFireQuantity();

        }
        return 1;
    }

    /// <summary>
    /// Returns the price-array length of the first entry whose type matches; the type must have an
    /// entry in enhancementItems for the final index to be in range.
    /// </summary>
    public int GetMaxLevelsOfItem(EnhancementPurchaseAbleItemTypes item)
    {
        int i = 0;

        for ( ; i < enhancementItems.Count; i++)
        {

            if (item==enhancementItems[i].purchaseAbleItemType)
            {
                break;
            }

        }

        return enhancementItems[i].itemPricesAndDescription.Length;
    }

    /// <summary>
    /// Copies price, currency and max quantity from the shopItems entry at index, and reads the
    /// current quantity live, so the result reflects stock at call time.
    /// </summary>
    public ShopDateContainer GetShopItemData(int index)
    {
        ShopDateContainer data = new ShopDateContainer();
        data.rewardPriceType = shopItems[index].itemPriceAndDescription.inGamePrice.rewarditem;
        data.rewardPriceCount = shopItems[index].itemPriceAndDescription.inGamePrice.amount;
        data.itemType = shopItems[index].purchaseAbleItem;
        data.currentQuantity = GetQuantityOfItem(shopItems[index].purchaseAbleItem);
        data.maxQuanity = shopItems[index].maxQuantity;
        return data;
    }

    /// <summary>
    /// Finds the first table entry for the type, then fills data from the price at index levelNo,
    /// which is the cost of the next level. With 3 prices and levelNo 1, the result uses entry 1
    /// and totalLevels 3.
    /// </summary>
    public EnhancementsDateContainer GetEnhancementsItemData(EnhancementPurchaseAbleItemTypes type)
    {

        EnhancementsItemsAndPrice item = new EnhancementsItemsAndPrice();
        for (int i = 0; i < enhancementItems.Count; i++)
        {
            if (enhancementItems[i].purchaseAbleItemType == type)
            {
                item = enhancementItems[i];
                break;
            }

        }

      

        int levelNo = GetLevelNoOfItem(type);

        EnhancementsDateContainer data = new EnhancementsDateContainer();

        
        for (int j = 0; j < item.itemPricesAndDescription.Length; j++)
        {
            if (j == levelNo)
            {
                 data.description = item.itemPricesAndDescription[j].itemDescription;
                data.itemType = type;
                data.levelNo = levelNo;
                data.rewardPriceAmount = item.itemPricesAndDescription[j].inGamePrice.amount;
                data.rewardPriceType = item.itemPricesAndDescription[j].inGamePrice.rewarditem;
                data.totalLevels = item.itemPricesAndDescription.Length;

            }
        }

        // When every level is bought, levelNo equals the array length (3 in the example), so there
        // is no next price: the amount is 0 and the currency type is taken from the last entry. A
        // levelNo above the length matches neither branch and returns data with default fields.
        if (levelNo == item.itemPricesAndDescription.Length)
        {
            data.description = "All Upgrades Done";
            data.itemType = type;
            data.levelNo = levelNo;
            data.rewardPriceAmount = 0;
            data.rewardPriceType = item.itemPricesAndDescription[levelNo-1].inGamePrice.rewarditem;
            data.totalLevels = item.itemPricesAndDescription.Length;

        }

        return data;
    }
}

/// <summary>
/// Result of GetEnhancementsItemData for UI use; levelNo is the current level and totalLevels is
/// the price-array length.
/// </summary>
public class EnhancementsDateContainer
{
    public EnhancementPurchaseAbleItemTypes itemType;
    public int levelNo, totalLevels;
    public string description;
    public GameRewardItems rewardPriceType;
    public int rewardPriceAmount;
}

/// <summary>
/// Result of GetShopItemData.
/// </summary>
[Serializable]
public class ShopDateContainer
{
    public ShopPurchaseAbleItemTypes itemType;
    public GameRewardItems rewardPriceType;

    public int rewardPriceCount;
    public int currentQuantity, maxQuanity;

}

[Serializable]
public class PricesAndDescription
{
    public GameCurrency inGamePrice;

    [TextArea]
    public string itemDescription;
}



/// <summary>
/// 
/// Shop Item  Data 
/// 
/// </summary>

[Serializable]
public class ShopItemAndPrice
{
    [ShowInInspector]
    [Header("Shop Item")]
    public ShopPurchaseAbleItemTypes purchaseAbleItem;

    public PricesAndDescription itemPriceAndDescription;
    public int maxQuantity;

    public PricesAndDescription GetPriceOfItem()
    {
        return itemPriceAndDescription;
    }
}

/// <summary>
/// 
/// Enhancements Item Data 
/// 
/// </summary>

[Serializable]
public class EnhancementsItemsAndPrice
{
    
    [ShowInInspector]
    [Header("Enhancement Item")]
    public EnhancementPurchaseAbleItemTypes purchaseAbleItemType;

    public PricesAndDescription[] itemPricesAndDescription;



    /// <summary>
    /// levelNo is a zero-based index into itemPricesAndDescription.
    /// </summary>
    public PricesAndDescription GetPriceOfItemForALevel(int levelNo)
    {
        return itemPricesAndDescription[levelNo];
    }


}




///
/// Testing class for changing player prefs
/// 
public class EconomyTesterClass : MonoBehaviour
{
    /// <summary>
    /// Used only for the health printout at the end of Start.
    /// </summary>
    public PlayerHealthMeta data;

    public bool setMegaBombQuantity;
    public int megabombQuantity;

    public bool setShieldQuantity;
    public int shieldQuantity;

    public bool showUpgradeLevel;

    public bool setMegaBombLevel;
    public int megabombLevel;

    public bool setMagnetLevel;
    public int magnetLevel;

    public bool setShieldLevel;
    public int shieldLevel;

    public bool setGunLevel;
    public int gunLevel;

    public bool setPlayerHealthLevel;
    public int playerHealthLevel;

    public bool setCoins;
    public int coinsAmount;

    public bool setRapidFireLevel;
    public int rapidFireLevel;
    /// <summary>
    /// Each set flag writes its value under its own PlayerPrefs key, so the values persist for
    /// later runs; rapid fire goes through PlayerPrefsManager instead. The coin amount is stored
    /// under the "stars" key.
    /// </summary>
    private void Start()
    {
        if (setGunLevel)
        {
            PlayerPrefs.SetInt("gun_level", gunLevel);
        }

        if (setMagnetLevel)
        {
            PlayerPrefs.SetInt("magnet_level", magnetLevel);
        }

        if(setMegaBombLevel)
        {
            PlayerPrefs.SetInt("megabomb_level", megabombLevel);
        }

        if(setShieldLevel)
        {
            PlayerPrefs.SetInt("shield_level", shieldLevel);
        }

        if(setCoins)
        {
            PlayerPrefs.SetInt("stars", coinsAmount);
        }

        if(setPlayerHealthLevel)
        {
            PlayerPrefs.SetInt("player_health_level", playerHealthLevel);
        }
        if(setRapidFireLevel)
        {
            PlayerPrefsManager.SetRapidFireLevel(rapidFireLevel);
            print("rapid fire level at economytesterclass "+PlayerPrefsManager.GetRapidFireLevel());
        }
        if(setMegaBombQuantity)
        {
            PlayerPrefs.SetInt("megabomb_quantity", megabombQuantity);
        }
        if(setShieldQuantity)
        {
            PlayerPrefs.SetInt("shield_quantity", shieldQuantity);
        }
        if(showUpgradeLevel)
        {
            print("Megabomb level is"+PlayerPrefs.GetInt("megabomb_level"));
            print("Magnet level is" + PlayerPrefs.GetInt("magnet_level"));
            print("Shield level is" + PlayerPrefs.GetInt("shield_level"));
            print("Gun level is" + PlayerPrefs.GetInt("gun_level"));
            print("Player Health level is " + PlayerPrefs.GetInt("player_health_level"));
        }
        // Runs on every Start, whatever the flags, and needs both data and
        // PlayerInventory.instance to be set.
        print("Player health is start of levle is " + data.GetPlayerHealthForLevel(PlayerInventory.instance.PlayerHealthLevel));

    }
}
