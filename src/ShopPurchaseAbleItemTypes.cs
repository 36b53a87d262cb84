using UnityEngine;

/// <summary>
/// Consumables sold in the in-game shop for in-game currency.
/// </summary>
public enum ShopPurchaseAbleItemTypes
{
    megaBomb,
    shield,
    rapidFire
}
