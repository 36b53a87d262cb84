using UnityEngine;

/// <summary>
/// Real-money store packages. StoreDataModel.GetQuantityString names each one for
/// StoreModel.AddPurchasesToInventory, and StoreView picks each package's icon by it.
/// </summary>
public enum PurchaseAbleItemsAtStore
{
    coinDoublerPackage,
    fantasticPackage,
    oneThousandCoinsPackage,
    freeGiftPackage,
    goldenPackage,
    twentyFiveHundredCoinsPackage,
    fiveThousandCoinsPackage,
    noAdsPackage,
    noAdsPlusCoinsPackage,
    ship2Package,
    ship3Package,
    ship4Package,
    ship5Package
}
