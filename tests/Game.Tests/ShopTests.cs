/*
 * Opens the shop after saving raw int prefs by key, then checks the item rows, the coin panel and
 * the notifications in the screen dump. Rows shown here cost 100 per unit, fill a five-step
 * slider, lock at the top and refuse a purchase when coins run short.
 */
using UnityEngine;
using Xunit;

public class ShopTests
{
    static string OpenShop(params (string key, int value)[] prefs)
    {
        Play.Start(() =>
        {
            // Keys are written as given, so they must match the game's pref keys, and "stars"
            // holds the coins.
            foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
        });
        return Play.Do("click Canvas/ShopButton", "show");
    }

    [Fact]
    public void ShopRowsSpendCoinsAndRefuseWhenShort()
    {
        string screen = OpenShop(("stars", 250));
        foreach (string row in new[] { "MegaBomb", "Shield", "RapidFire" })
        {
            Assert.Contains($"Canvas/Shop/{row}/Price: 100 stars\nCanvas/Shop/{row}/Slider: slider 0/5\nCanvas/Shop/{row}/Buy: button [on]", screen);
        }
        screen = Play.Do("click Canvas/Shop/MegaBomb/Buy", "show");
        Assert.Contains("Canvas/Coins: 150", screen);
        Assert.Contains("Canvas/Shop/MegaBomb/Slider: slider 1/5", screen);
        Assert.Contains("Canvas/Shop/Notification/Text: MegaBomb Item Purchased", screen);
        // From 150 coins the second buy leaves 50. The third buy is refused with a notice, and the
        // slider stays at 2/5.
        screen = Play.Do("click Canvas/Shop/MegaBomb/Buy", "click Canvas/Shop/MegaBomb/Buy", "show");
        Assert.Contains("Canvas/Shop/Notification/Text: You Do Not have Enough Resources", screen);
        Assert.Contains("Canvas/Coins: 50", screen);
        Assert.Contains("Canvas/Shop/MegaBomb/Slider: slider 2/5", screen);
        Assert.Equal(50, PlayerPrefsManager.GetCoins());
        // The notification is gone within 1.5 seconds.
        Assert.DoesNotContain("Canvas/Shop/Notification", Play.Do("wait 1.5", "show"));
    }

    [Fact]
    public void RowPricedInGemsSpendsGems()
    {
        Play.Start(() => { PlayerPrefsManager.SetPowerGems(300); PlayerPrefsManager.SetEvoStone(300); PlayerPrefsManager.SetODFRAG(300); });
        // Edits the loaded EconomyData in memory so the Shield row, index 1, is priced in gems.
        // Only power gems drop, from 300 to 200.
        Resources.Load<EconomyData>("EconomyData").shopItems[1].itemPriceAndDescription.inGamePrice.rewarditem = GameRewardItems.gems;
        string screen = Play.Do("click Canvas/ShopButton", "click Canvas/Shop/Shield/Buy", "show");
        Assert.Contains("Canvas/Shop/Shield/Price: 100 gems", screen);
        Assert.Contains("Canvas/Shop/Notification/Text: Shield Item Purchased", screen);
        Assert.Equal((200, 300, 300), (PlayerInventory.instance.PowerGems, PlayerInventory.instance.EvoStone, PlayerInventory.instance.ODFrags));
    }

    [Fact]
    public void ShopRowsLockAtMaximum()
    {
        // Shield at 5 is locked from the start. MegaBomb at 4 takes one buy for 100 and locks at
        // 5, so the second click spends nothing: coins go from 500 to 400.
        string screen = OpenShop(("stars", 500), ("shield_quantity", 5), ("megabomb_quantity", 4));
        Assert.Contains("Canvas/Shop/Shield/Buy: button [off]", screen);
        screen = Play.Do("click Canvas/Shop/MegaBomb/Buy", "click Canvas/Shop/MegaBomb/Buy", "show");
        Assert.Contains("Canvas/Shop/MegaBomb/Buy: button [off]", screen);
        Assert.Contains("Canvas/Coins: 400", screen);
        Assert.Equal(5, PlayerInventory.instance.GetMegabomb().GetQuantity());
    }

    [Fact]
    public void CoinPanelShowsStockAndLocks()
    {
        // With level 1 saved, each stock is shown out of 3. At 3/3 the button is off, and with
        // only 90 coins a megabomb at 1/3 is off too.
        string screen = OpenShop(("stars", 150), ("megabomb_level", 1), ("megabomb_quantity", 1), ("shield_level", 1), ("shield_quantity", 3));
        Assert.Contains("Canvas/CoinPanel/Coins: Coins: 150", screen);
        Assert.Contains("Canvas/CoinPanel/MegaBomb: Damage all enemies together! (1/3)\nCanvas/CoinPanel/MegaBombButton: button [on]", screen);
        Assert.Contains("Canvas/CoinPanel/Shield: Protect yourself from the enemy! (3/3)\nCanvas/CoinPanel/ShieldButton: button [off]", screen);
        Assert.Contains("Canvas/CoinPanel/MegaBombButton: button [off]", OpenShop(("stars", 90), ("megabomb_level", 1)));
    }
}
