using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One upgrade row of the workshop: shows EconomyData's next level of its enhancement (description,
/// level of total, price) and buys it with coins the way ShopController pays. Every enhancement is
/// priced in stars (coins).
/// </summary>
public class EnhancementRow : MonoBehaviour
{
    public EconomyData economyData;
    public EnhancementPurchaseAbleItemTypes itemType;
    public Text description;
    public Text level;
    public Text price;
    public Button purchaseButton;
    public Text notification;

    void Start()
    {
        UpdateRow();
    }

    public void UpdateRow()
    {
        EnhancementsDateContainer data = economyData.GetEnhancementsItemData(itemType);
        description.text = data.description;
        level.text = "Level " + data.levelNo + "/" + data.totalLevels;
        price.text = data.rewardPriceAmount + " " + data.rewardPriceType;
        // At the last level the row reads "All Upgrades Done" and buys nothing more.
        purchaseButton.interactable = data.levelNo < data.totalLevels;
    }

    public void Purchase()
    {
        EnhancementsDateContainer data = economyData.GetEnhancementsItemData(itemType);
        if (PlayerInventory.instance.GetCoins() < data.rewardPriceAmount)
        {
            notification.text = "You Do Not have Enough Resources";
            return;
        }
        PlayerInventory.instance.SubtractCoins(data.rewardPriceAmount);
        switch (itemType)
        {
            case EnhancementPurchaseAbleItemTypes.magnet:
                PlayerInventory.instance.UpgradeMagnet();
                break;
            case EnhancementPurchaseAbleItemTypes.megaBomb:
                PlayerInventory.instance.UpgradeMegabomb();
                break;
            case EnhancementPurchaseAbleItemTypes.gunUpgrade:
                PlayerInventory.instance.UpgradeGun();
                break;
            case EnhancementPurchaseAbleItemTypes.shield:
                PlayerInventory.instance.UpgradeShield();
                break;
            case EnhancementPurchaseAbleItemTypes.playerHealth:
                PlayerInventory.instance.UpgradeHealthLevel();
                break;
            case EnhancementPurchaseAbleItemTypes.rapidFire:
                PlayerInventory.instance.UpgradeRapidFireLevel();
                break;
        }
        notification.text = data.description + " Purchased";
        EventHub.TriggerEvent(DataConstants.UPDATE_MAIN_COINS_KEY);
        UpdateRow();
    }
}
