using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the real-money store. StoreController fills the one dataCell template per package, and
/// each fill is copied into the store list as that package's own cell.
/// </summary>
public class StoreView : MonoBehaviour
{
    /// <summary>
    /// The template cell, kept hidden; only its copies are shown in the list.
    /// </summary>
    public StoreDataCellItem dataCell;

    /// <summary>
    /// The list (e.g. a scroll view's content) the cells are placed under, in package order.
    /// </summary>
    public Transform storeList;

    public StoreController storeControllerInstance;

    /// <summary>
    /// One icon per PurchaseAbleItemsAtStore value, in enum order: the package on sale, and the
    /// package already owned.
    /// </summary>
    public Sprite[] packageIcons;
    public Sprite[] ownedPackageIcons;

    public Text playerCoins;

    List<StoreDataCellItem> cells = new List<StoreDataCellItem>();

    /// <summary>
    /// Copies the filled template into the list. Its button buys storeID.
    /// </summary>
    public void InitCellInCanvas(string storeID)
    {
        StoreDataCellItem cell = Instantiate(dataCell, storeList);
        cell.name = dataCell.type.ToString();
        cell.gameObject.SetActive(true);
        cell.GetComponent<Button>().onClick.AddListener(() => storeControllerInstance.PurchaseItem(storeID));
        cells.Add(cell);
    }

    /// <summary>
    /// notOwned picks the package's on-sale icon; false picks its owned icon.
    /// </summary>
    public Sprite GetIcon(PurchaseAbleItemsAtStore item, bool notOwned)
    {
        if (notOwned)
        {
            return packageIcons[(int)item];
        }
        return ownedPackageIcons[(int)item];
    }

    /// <summary>
    /// Locks the package's cell as owned, the way StoreController shows an already bought one:
    /// owned icon, button off, price hidden.
    /// </summary>
    public void DisableStoreItem(string storeID)
    {
        for (int i = 0; i < cells.Count; i++)
        {
            if (cells[i].id == storeID)
            {
                cells[i].icon.sprite = GetIcon(cells[i].type, false);
                cells[i].icon.SetNativeSize();
                cells[i].GetComponent<Button>().interactable = false;
                cells[i].price.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Shows the coins after a purchase has granted its rewards.
    /// </summary>
    public void UpdateUIStatus()
    {
        playerCoins.text = PlayerInventory.instance.GetCoins().ToString();
    }
}
