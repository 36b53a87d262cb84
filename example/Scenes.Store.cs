/*
 * Builds the store catalogue. It loads StoreDataModel and rewrites package store IDs, then links
 * StoreModel, StoreView and StoreController to one another on one object. Finally it gives the
 * view its icon sprites, the canvas coin text and an inactive template cell.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static partial void StoreCatalogue(Transform canvas)
    {
        // In the loop below, a storeID that names a public StoreDataBase field is replaced by that
        // field's string value. An ID that names no such field, or whose value is not a string, is
        // kept as it is.
        StoreDataModel data = Resources.Load<StoreDataModel>("StoreDataModel");
        // The asset names a restorable package's store id by the StoreDataBase field that holds it.
        foreach (StoreItemPackage package in data.GetAllStoreItem())
        {
            package.storeID = typeof(StoreDataBase).GetField(package.storeID)?.GetValue(null) as string ?? package.storeID;
        }
        Transform store = NewObject("Store", canvas).transform;
        StoreModel model = store.gameObject.AddComponent<StoreModel>();
        StoreView view = store.gameObject.AddComponent<StoreView>();
        StoreController controller = store.gameObject.AddComponent<StoreController>();
        model.dataModel = data;
        model.viewInstance = view;
        controller.storeModelInstance = model;
        controller.storeViewInstance = view;
        view.storeControllerInstance = controller;
        view.playerCoins = canvas.Find("Coins").GetComponent<Text>();
        // Both icon arrays follow the order Enum.GetNames returns, loading "Store/<name>" and
        // "Store/<name>Owned". Index i in either array therefore matches the same enum name.
        string[] items = Enum.GetNames(typeof(PurchaseAbleItemsAtStore));
        view.packageIcons = Array.ConvertAll(items, item => Resources.Load<Sprite>("Store/" + item));
        view.ownedPackageIcons = Array.ConvertAll(items, item => Resources.Load<Sprite>("Store/" + item + "Owned"));
        // DataCell starts inactive and holds the button, icon and price that StoreDataCellItem
        // uses.
        GameObject cell = NewObject("DataCell", store, false);
        view.dataCell = cell.AddComponent<StoreDataCellItem>();
        view.dataCell.purchaseButton = cell.AddComponent<Button>();
        view.dataCell.icon = NewObject("Icon", cell.transform).AddComponent<Image>();
        view.dataCell.price = NewText("Price", cell.transform, "");
        view.storeList = NewObject("List", store).transform;
    }
}
