/*
 * Builds the in-game shop rows for the mega bomb, shield and rapid fire items from ShopModel, then
 * handles buying them with in-game currency. Awake reads every shop record and writes its price,
 * stock slider and button listener into the fixed fields of ShopView. A press runs a chain:
 * OnInGamePurchasePress checks the stock cap and picks a currency, InGamePurchase deducts it,
 * AddPurchasesToPlayerInventory grants one unit, and PostPurchaseProcess updates the slider and
 * shows a notice. Balances and stock live in PlayerInventory and PlayerPrefsManager, which this
 * class reads and changes directly.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopController : MonoBehaviour
{
    public ShopView shopViewInstance;
    public ShopModel shopModelInstance;

    /// <summary>
    /// Running in Awake sets the view's sliders and listeners before ShopView.Start resizes its
    /// images.
    /// </summary>
    private void Awake()
    {
        PapulateDate();
    }
    void Start()
    {

    }
    /// <summary>
    /// Visits indexes 0 to ShopItemsCount - 1 in order and hands each record to AddNewCell; an
    /// empty list leaves the view untouched.
    /// </summary>
    public void PapulateDate()
    {
        for (int i = 0; i < shopModelInstance.ShopItemsCount; i++)
        {
            AddNewCell(shopModelInstance.GetShopItemData(i));
        }
    }
    /// <summary>
    /// The record's item type chooses which of the three fixed view rows it fills; any other type
    /// is ignored. The price label joins the count and the currency enum name, so a price of 200 in
    /// stars shows as "200 stars". The lambda captures this record, so a later press buys with its
    /// currency and price. Listeners accumulate, so calling this again for the same item adds a
    /// second handler per press.
    /// </summary>
    public void AddNewCell(ShopDateContainer datacontainer)
    {
        if (datacontainer.itemType == ShopPurchaseAbleItemTypes.megaBomb)
        {
            shopViewInstance.megaBombPrice.text = datacontainer.rewardPriceCount + " " + datacontainer.rewardPriceType;

            // Max is set before value because a Slider clamps its value to the current range; with
            // the default maximum of 1, a stock of 3 set first would become 1.
            shopViewInstance.megabombSlider.maxValue = datacontainer.maxQuanity;
            shopViewInstance.megabombSlider.value = datacontainer.currentQuantity;
            shopViewInstance.MegaBombSlider.SetNativeSize();
            shopViewInstance.megabombPurchaseButton.onClick.AddListener(() => OnInGamePurchasePress(datacontainer.rewardPriceType, datacontainer.rewardPriceCount, datacontainer.itemType));
            // A row already at or above its cap gets a disabled, unanimated button; the mega
            // bomb's Animator is looked up in children, the others on the button itself.
            if (datacontainer.currentQuantity >= datacontainer.maxQuanity)
            {
                shopViewInstance.megabombPurchaseButton.interactable = false;
                
                shopViewInstance.megabombPurchaseButton.GetComponentInChildren<Animator>().enabled = false;
                print("megabomb is gonna be un interactable");
            }
        }
        else if (datacontainer.itemType == ShopPurchaseAbleItemTypes.shield)
        {

            shopViewInstance.shieldPrice.text = datacontainer.rewardPriceCount + " " + datacontainer.rewardPriceType;

            shopViewInstance.shieldSlider.maxValue = datacontainer.maxQuanity;
            shopViewInstance.shieldSlider.value = datacontainer.currentQuantity;
            shopViewInstance.ShieldSlider.SetNativeSize();
            shopViewInstance.shieldPurchaseButton.onClick.AddListener(() => OnInGamePurchasePress(datacontainer.rewardPriceType, datacontainer.rewardPriceCount, datacontainer.itemType));
            if (datacontainer.currentQuantity >= datacontainer.maxQuanity)
            {
                shopViewInstance.shieldPurchaseButton.interactable = false;
                shopViewInstance.shieldPurchaseButton.GetComponent<Animator>().enabled = false;
                print("shield is gonna be un interactable");
            }
        }
        else if (datacontainer.itemType == ShopPurchaseAbleItemTypes.rapidFire)
        {

            shopViewInstance.rapidFirePrice.text = datacontainer.rewardPriceCount + " " + datacontainer.rewardPriceType;

            shopViewInstance.rapidFireSlider.maxValue = datacontainer.maxQuanity;
            shopViewInstance.rapidFireSlider.value = datacontainer.currentQuantity;
            shopViewInstance.rapidfireSlider.SetNativeSize();
            shopViewInstance.rapidFirePurchaseButton.onClick.AddListener(() => OnInGamePurchasePress(datacontainer.rewardPriceType, datacontainer.rewardPriceCount, datacontainer.itemType));
            if (datacontainer.currentQuantity >= datacontainer.maxQuanity)
            {
                shopViewInstance.rapidFirePurchaseButton.interactable = false;
                shopViewInstance.rapidFirePurchaseButton.GetComponent<Animator>().enabled = false;
                print("rapid fire is gonna be un interactable");
            }
        }
    }
    /// <summary>
    /// The cap of 5 is checked against live stock before any currency is spent; at or above it the
    /// button is disabled and the press ends with no charge. Otherwise the reward enum is mapped to
    /// the currency key that InGamePurchase switches on; a reward type outside the four cases does
    /// nothing.
    /// </summary>
    public void OnInGamePurchasePress(GameRewardItems rewardType, int rewardCount, ShopPurchaseAbleItemTypes item)
    {
        if (item == ShopPurchaseAbleItemTypes.megaBomb && PlayerInventory.instance.GetMegabomb().GetQuantity() >= 5)
        {
            print("Going to disable megabomb");
            shopViewInstance.megabombPurchaseButton.interactable = false;
            shopViewInstance.megabombPurchaseButton.GetComponentInChildren<Animator>().enabled = false;
            return;
        }
        else if (item == ShopPurchaseAbleItemTypes.shield && PlayerInventory.instance.GetShield().GetQuantity() >= 5)
        {
            print("Going to disable Shield");
            shopViewInstance.shieldPurchaseButton.interactable = false;
            shopViewInstance.shieldPurchaseButton.GetComponent<Animator>().enabled = false;
            return;
        }
        else if (item == ShopPurchaseAbleItemTypes.rapidFire && PlayerPrefsManager.GetRapidFireQuantity() >= 5)
        {
            print("Going to disable Shield");
            shopViewInstance.rapidFirePurchaseButton.interactable = false;
            shopViewInstance.rapidFirePurchaseButton.GetComponent<Animator>().enabled = false;
            return;
        }
        switch (rewardType)
        {

            case GameRewardItems.stars:
                InGamePurchase("coin", rewardCount,item);
                break;
            case GameRewardItems.evoStones:
                InGamePurchase("evostone", rewardCount, item);

                break;
            case GameRewardItems.gems:
                InGamePurchase("gem", rewardCount, item);


                break;
            case GameRewardItems.odFrags:
                InGamePurchase("odfrag", rewardCount, item);


                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Each branch charges only when the balance covers the price, e.g. 150 coins against a price
    /// of 100 leaves 50 and grants the item, while 80 coins shows the shortage notice and returns
    /// before anything is granted.
    /// </summary>
    void InGamePurchase(string currencey, int count, ShopPurchaseAbleItemTypes item)
    {
        switch (currencey)
        {
            case "coin":
                if (PlayerInventory.instance.GetCoins()>= count)
                {
                    PlayerInventory.instance.SubtractCoins(count);
                    // ShopView displays only coins, so only this branch refreshes the displayed
                    // stock.
                    shopViewInstance.UpdatePlayerStock();
                }
                else
                {
                    NotifyLessResources();
                    
                    return;
                }
                    break;

            case "odfrag":
                if (PlayerInventory.instance.ODFrags >= count)
                {
                    PlayerInventory.instance.ODFrags -= count;
                }
                else
                {
                    NotifyLessResources();
                    return;
                }
                break;
            case "evostone":
                if (PlayerInventory.instance.EvoStone >= count)
                {
                    PlayerInventory.instance.EvoStone -= count;
                }
                else
                {
                    NotifyLessResources();
                    return;
                }
                break;
            case "gem":
                if (PlayerInventory.instance.PowerGems >= count)
                {
                    PlayerInventory.instance.PowerGems -= count;
                }
                else
                {
                    NotifyLessResources();
                    return;
                }
                break;
            default:
                shopViewInstance.Notify("No Match found");
                break;
        }
        // Reached after the switch; every shortage branch returns before this point.
        AddPurchasesToPlayerInventory(item);
    }
    void NotifyLessResources()
    {
        shopViewInstance.Notify("You Do Not have Enough Resources");

    }
    /// <summary>
    /// Grants exactly one unit; rapid fire is stored as a level in PlayerPrefsManager rather than a
    /// PlayerInventory count, and the view is then updated by PostPurchaseProcess.
    /// </summary>
    public void AddPurchasesToPlayerInventory(ShopPurchaseAbleItemTypes item)
    {

        switch (item)
        {
            case ShopPurchaseAbleItemTypes.megaBomb:
                PlayerInventory.instance.AddMegabomb(1);
                break;
            case ShopPurchaseAbleItemTypes.shield:
                PlayerInventory.instance.AddShield(1);
                break;
            case ShopPurchaseAbleItemTypes.rapidFire:
                PlayerPrefsManager.SetRapidFireLevel(PlayerPrefsManager.GetRapidFireLevel() + 1);
                break;
            default:
                break;
        }
        PostPurchaseProcess(item);
    }
    /// <summary>
    /// Advances the matching slider by one, which Slider clamps at its maxValue, resizes the fill
    /// image and shows a confirmation.
    /// </summary>
    void PostPurchaseProcess(ShopPurchaseAbleItemTypes item)
    {
        switch (item)
        {
            case ShopPurchaseAbleItemTypes.megaBomb:
                shopViewInstance.megabombSlider.value++;
                shopViewInstance.MegaBombSlider.SetNativeSize();
                shopViewInstance.Notify("MegaBomb Item Purchased");
                break;

            case ShopPurchaseAbleItemTypes.shield:
                shopViewInstance.shieldSlider.value++;
                shopViewInstance.ShieldSlider.SetNativeSize();
                shopViewInstance.Notify("Shield Item Purchased");
                break;
            case ShopPurchaseAbleItemTypes.rapidFire:
                shopViewInstance.rapidFireSlider.value++;
                shopViewInstance.rapidfireSlider.SetNativeSize();
                shopViewInstance.Notify("Rapid Fire Item Purchased");
                break;
            default:
                break;
        }
    }
}
