/*
 * Checks the store packages. With billing not accepted, a paid package logs "not paid" and grants
 * nothing, while the watch package pays 50 coins. An accepted ship package unlocks the second
 * ship, turns its row off and removes its price, and it stays that way after the store is
 * reopened.
 */
using UnityEngine;
using Xunit;

public class StoreTests
{
    [Fact]
    public void UnpaidPackageGrantsNothingAndVideoPaysTheFreeGift()
    {
        Play.Start();
        string screen = Play.Do("click Canvas/ShopButton", "show");
        Assert.Contains("Canvas/Store/List/oneThousandCoinsPackage/Price: $ 0.99", screen);
        Assert.Contains("Canvas/Store/List/freeGiftPackage/Price: Watch", screen);
        Play.Do("click Canvas/Store/List/oneThousandCoinsPackage");
        Assert.Contains("[billing] purchase oneThousandCoinsPackage: not paid", Host.Lines);
        Assert.Equal(0, PlayerPrefsManager.GetCoins());
        Assert.Contains("Canvas/Coins: 50", Play.Do("click Canvas/Store/List/freeGiftPackage", "show"));
        Assert.Equal(50, PlayerPrefsManager.GetCoins());
    }

    [Fact]
    public void PaidShipPackageUnlocksTheShipAndStaysOwned()
    {
        Play.Start();
        // With Accept set, the host reports purchases as paid.
        Billing.Accept = true;
        Play.Do("click Canvas/ShopButton", "click Canvas/Store/List/ship2Package");
        Assert.Contains("[billing] purchase " + StoreDataBase.fourthInappItemkey + ": paid", Host.Lines);
        // The unlock string holds one flag per ship, and the second flag now reads 1.
        Assert.Equal("1 1 0 0 0", PlayerPrefsManager.GetGunsUnlockedStatus().Trim());
        Assert.Contains("Canvas/Store/List/ship2Package: button [off]", Play.Do("show"));
        string screen = Play.Do("click Canvas/BackButton", "click Canvas/ShopButton", "show");
        Assert.Contains("Canvas/Store/List/ship2Package: button [off]", screen);
        Assert.DoesNotContain("ship2Package/Price", screen);
        Assert.Contains("Canvas/Store/List/ship3Package/Price: $ 2.99", screen);
    }
}
