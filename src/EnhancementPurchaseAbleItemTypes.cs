using UnityEngine;

/// <summary>
/// Level-based upgrades priced in EconomyData's enhancement tables.
/// </summary>
public enum EnhancementPurchaseAbleItemTypes
{
    magnet,
    megaBomb,
    gunUpgrade,
    shield,
    playerHealth,
    rapidFire
}
