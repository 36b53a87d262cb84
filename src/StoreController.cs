/*
 * Fills the real-money store view from StoreModel on Start and passes purchases between the in-app
 * purchase service and the model. For each package, the view's one shared dataCell is rewritten
 * with price, icon, button state and IDs before InitCellInCanvas is called with that ID, so each
 * call sees the cell as set for its own package.
 */
using UnityEngine;
using UnityEngine.UI;
public class StoreController : MonoBehaviour
{
    public StoreModel storeModelInstance;
    public StoreView storeViewInstance;
    
    public void Start()
    {
        PopulatePackges();
        
    }
    public void PopulatePackges()
    {
        var allstoreItem= storeModelInstance.GetAllStoreItem();
        for (int i = 0; i < allstoreItem.Length; i++)
        {
            AddItemToStoreView(allstoreItem[i]);
        }
    }
    public void AddItemToStoreView(StoreItemPackage packageItem)
    {
        
        // The free gift package shows "Watch" instead of a dollar price.
        if (packageItem.storeID == "freeGiftPackage")
        {
            storeViewInstance.dataCell.price.text = "Watch";
        }
        else
        {
            storeViewInstance.dataCell.price.text = "$ " + packageItem.storePrice;

        }
        // A package already recorded as purchased gets the alternate icon, a disabled button and a
        // hidden price.
        if (storeModelInstance.dataModel.IsItemRestoreAble(packageItem.storeID))
        {
            storeViewInstance.dataCell.icon.sprite = storeViewInstance.GetIcon(packageItem.item,false);
            storeViewInstance.dataCell.GetComponent<Button>().interactable = false;
            storeViewInstance.dataCell.price.gameObject.SetActive(false);
        }
        else
        {
            storeViewInstance.dataCell.icon.sprite = storeViewInstance.GetIcon(packageItem.item, true);
            storeViewInstance.dataCell.GetComponent<Button>().interactable = true;
            storeViewInstance.dataCell.price.gameObject.SetActive(true);
        }

        storeViewInstance.dataCell.type = packageItem.item;
        storeViewInstance.dataCell.id = packageItem.storeID;
        storeViewInstance.dataCell.icon.SetNativeSize();
        storeViewInstance.InitCellInCanvas(packageItem.storeID);
        
    }
    
    public void PurchaseItem(string storeID)
    {
        print("Gonna buy the product");
        ABCInApp.instance.BuyFromStore(storeID);
    }
    

    
    
    
    /// <summary>
    /// Restorable IDs disable their cell first; every ID, listed or not, then goes to the model to
    /// be recorded and granted.
    /// </summary>
    public void AddPurchaseToInventory(string _storeID)
    {
        
        if (storeModelInstance.dataModel.IsItemInRestoreAbleList(_storeID))
        {
            storeViewInstance.DisableStoreItem(_storeID);

        }
        
        storeModelInstance.AddPurchasesToInventory(_storeID);
    }
    
}
