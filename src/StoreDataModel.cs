/*
 * Defines the serializable store package and restorable-purchase records and a ScriptableObject
 * that holds the package list and the purchase-state list. The purchase list is read from and
 * written to StoreDataBase: both lookup methods reload it before searching, while
 * ChangeProductStatus edits the list in memory and then saves it. GetQuantityString turns a store
 * ID into the name of its package enum value, which StoreModel uses to choose what to grant.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class StoreItemPackage {
    public string storeID;
    public float storePrice;
    public PurchaseAbleItemsAtStore item;
}
[System.Serializable]
public class RestoreableItem
{
    public string id;
    public bool isPurchased;

    public RestoreableItem(string _id,bool _isPurchased)
    {
        id = _id;
        isPurchased = _isPurchased;

    }
}
public class StoreDataModel : ScriptableObject
{
    [SerializeField]
    StoreItemPackage[] packges;
    /// <summary>
    /// Replaced wholesale by LoadData, so the inline empty list only stands until the first load.
    /// </summary>
    [SerializeField]
    List<RestoreableItem> RestoreItemsList=new List<RestoreableItem>();
    [SerializeField]
    public void LoadData()
    {
        RestoreItemsList= StoreDataBase.LoadData();
    }
    public void SaveData()
    {
        StoreDataBase.SaveData(RestoreItemsList);
    }
    /// <summary>
    /// Reloads from storage, then returns the isPurchased flag of the first entry with this ID; an
    /// ID not in the list gives false.
    /// </summary>
    public bool IsItemRestoreAble(string id)
    {
        LoadData();
        bool isPurchased = false;
        for (int i = 0; i < RestoreItemsList.Count; i++)
        {
            if (id == RestoreItemsList[i].id)
            {
                if (RestoreItemsList[i].isPurchased)
                {
                    isPurchased = true;
                }
                else
                {
                    isPurchased = false;
                }
                break;
            }
        }
        return isPurchased;
    }
    /// <summary>
    /// Reloads, then reports only whether the ID is listed, whatever its purchased flag;
    /// StoreController uses it to decide whether a bought item's cell is disabled.
    /// </summary>
    public bool IsItemInRestoreAbleList(string id)
    {
        LoadData();
        bool isPurchased = false;
        for (int i = 0; i < RestoreItemsList.Count; i++)
        {
            if (id == RestoreItemsList[i].id)
            {
                isPurchased = true ;
                break;
            }
        }
        return isPurchased;
    }
    /// <summary>
    /// Works on the in-memory list without reloading, marks the first matching entry purchased and
    /// saves; an unknown ID changes nothing but the list is still saved.
    /// </summary>
    public void ChangeProductStatus(string id)
    {
        for (int i = 0; i < RestoreItemsList.Count; i++)
        {
            if(id==RestoreItemsList[i].id)
            {
                RestoreItemsList[i].isPurchased = true;
                break;
            }
        }
        SaveData();
    }
    public StoreItemPackage[] GetAllStoreItem() {
        return packges;
    }
    /// <summary>
    /// Scans every package without stopping, so with duplicate IDs the last match wins; no match
    /// leaves the empty string, which StoreModel's switch treats as granting nothing.
    /// </summary>
    public string GetQuantityString(string storeID) {
        string quantityString=string.Empty;
        for (int i = 0; i < packges.Length; i++)
        {
            if(storeID== packges[i].storeID) {
                // Each enum value maps to a string of its own name; StoreModel switches on these
                // exact strings, so a renamed case must change in both places.
                switch (packges[i].item)
                {
                    case PurchaseAbleItemsAtStore.coinDoublerPackage:
                        quantityString = "coinDoublerPackage";
                        break;
                    case PurchaseAbleItemsAtStore.fantasticPackage:
                        quantityString = "fantasticPackage";

                        break;
                    case PurchaseAbleItemsAtStore.oneThousandCoinsPackage:
                        quantityString = "oneThousandCoinsPackage";

                        break;
                    case PurchaseAbleItemsAtStore.freeGiftPackage:
                        quantityString = "freeGiftPackage";

                        break;
                    case PurchaseAbleItemsAtStore.goldenPackage:
                        quantityString = "goldenPackage";

                        break;
                    case PurchaseAbleItemsAtStore.twentyFiveHundredCoinsPackage:
                        quantityString = "twentyFiveHundredCoinsPackage";

                        break;
                    case PurchaseAbleItemsAtStore.fiveThousandCoinsPackage:
                        quantityString = "fiveThousandCoinsPackage";
                        break;
                    case PurchaseAbleItemsAtStore.noAdsPackage:
                        quantityString = "noAdsPackage";
                        break;
                    case PurchaseAbleItemsAtStore.noAdsPlusCoinsPackage:
                        quantityString = "noAdsPlusCoinsPackage";
                        break;
                    case PurchaseAbleItemsAtStore.ship2Package:
                        quantityString = "ship2Package";
                        break;
                    case PurchaseAbleItemsAtStore.ship3Package:
                        quantityString = "ship3Package";
                        break;
                    case PurchaseAbleItemsAtStore.ship4Package:
                        quantityString = "ship4Package";
                        break;
                    case PurchaseAbleItemsAtStore.ship5Package:
                        quantityString = "ship5Package";
                        break;
                    
                    default:
                        quantityString = string.Empty;
                        break;
                }
            }
        }
        return quantityString;
    }
}
