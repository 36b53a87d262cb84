/*
 * Loads saved purchase state on Awake and, when a store purchase completes, records it and grants
 * the package's contents (coins, ship unlocks, a coin doubler flag or ad removal) before
 * refreshing the store view.
 */
using UnityEngine;
using UnityEngine.Advertisements;
public class StoreModel : MonoBehaviour
{
    public StoreDataModel dataModel;
    public StoreView viewInstance;
    public void Awake()
    {
        // Loading here fills the purchase list before ChangeProductStatus, which does not reload,
        // edits it.
        dataModel.LoadData();
    }
    public StoreItemPackage[] GetAllStoreItem() {
        return dataModel.GetAllStoreItem();
    }
    public void AddPurchasesToInventory(string StoreID)
    {
        // The purchase is marked and saved before anything is granted; an ID missing from the
        // restorable list is left unrecorded but is still granted below.
        dataModel.ChangeProductStatus(StoreID);
        // The package name picks the grant, e.g. goldenPackage adds 4000 coins, unlocks ship 5 and
        // removes ads; an unknown ID yields the empty string and grants nothing.
        switch (dataModel.GetQuantityString(StoreID))
        {
            case "coinDoublerPackage":
                PlayerPrefsManager.SetCoinDoubler(true);
                break;
            case "fantasticPackage":
                PlayerInventory.instance.UnlockShip(2);
                PlayerInventory.instance.UnlockShip(3);
                PlayerInventory.instance.UnlockShip(4);
                break;
            case "oneThousandCoinsPackage":
                PlayerInventory.instance.AddCoins(1000);
                break;
            case "fiveThousandCoinsPackage":
                PlayerInventory.instance.AddCoins(5000);
                break;
            case "freeGiftPackage":
                PlayerInventory.instance.AddCoins(50);
                break;
            case "goldenPackage":
                PlayerInventory.instance.AddCoins(4000);
                PlayerInventory.instance.UnlockShip(5);
                PlayerPrefsManager.SetRemoveAdsStatus(true);
                break;
            case "twentyFiveHundredCoinsPackage":
                PlayerInventory.instance.AddCoins(2500);
                break;
            case "noAdsPackage":
                PlayerPrefsManager.SetRemoveAdsStatus(true);
                break;
            case "noAdsPlusCoinsPackage":
                PlayerInventory.instance.AddCoins(1000);
                PlayerPrefsManager.SetRemoveAdsStatus(true);
                break;
            case "ship2Package":
                PlayerInventory.instance.UnlockShip(2);
                break;
            case "ship3Package":
                PlayerInventory.instance.UnlockShip(3);
                break;
            case "ship4Package":
                PlayerInventory.instance.UnlockShip(4);
                break;
            case "ship5Package":
                PlayerInventory.instance.UnlockShip(5);
                break;
            default:
                break;
        }
        // Asks the store view to refresh once the grant is done.
        viewInstance.UpdateUIStatus();
        
        
    }
}
