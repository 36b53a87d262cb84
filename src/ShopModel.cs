/*
 * Thin component exposing the count and per-index records of the shop items held in an EconomyData
 * asset.
 */
using UnityEngine;

public class ShopModel : MonoBehaviour
{
    public EconomyData economyData;
    int shopItemsCount;
    public int ShopItemsCount
    {
        get
        {
            return economyData.shopItems.Count;
        }
    }

    public ShopDateContainer GetShopItemData(int index)
    {
        return economyData.GetShopItemData(index);
    }
}
