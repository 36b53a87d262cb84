/*
 * Builds the store scene's shop: a ShopView filled with one row per item, a ShopModel holding
 * EconomyData, and a ShopController that refers to both. A separate coin panel runs under
 * ShopUIManager.
 */
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static partial void StoreShop(Transform canvas)
    {
        Transform shop = NewObject("Shop", canvas).transform;
        ShopView view = shop.gameObject.AddComponent<ShopView>();
        // This needs the "Coins" text that Store creates before calling StoreShop. Without it,
        // Find returns null and GetComponent throws.
        view.playerCoins = canvas.Find("Coins").GetComponent<Text>();
        (view.megaBombPrice, view.megabombSlider, view.MegaBombSlider, view.megabombPurchaseButton) = ShopRow("MegaBomb", shop);
        (view.shieldPrice, view.shieldSlider, view.ShieldSlider, view.shieldPurchaseButton) = ShopRow("Shield", shop);
        (view.rapidFirePrice, view.rapidFireSlider, view.rapidfireSlider, view.rapidFirePurchaseButton) = ShopRow("RapidFire", shop);
        // The notification panel carries a destroyAfterTime component and an empty Text child.
        view.notificationPannel = NewObject("Notification", shop);
        view.notificationPannel.AddComponent<destroyAfterTime>();
        NewText("Text", view.notificationPannel.transform, "");
        ShopModel model = shop.gameObject.AddComponent<ShopModel>();
        model.economyData = Resources.Load<EconomyData>("EconomyData");
        ShopController controller = shop.gameObject.AddComponent<ShopController>();
        controller.shopModelInstance = model;
        controller.shopViewInstance = view;

        Transform panel = NewObject("CoinPanel", canvas).transform;
        ShopUIManager coins = panel.gameObject.AddComponent<ShopUIManager>();
        coins.coinsText = NewText("Coins", panel, "");
        coins.megabombDescription = NewText("MegaBomb", panel, "");
        coins.megabombButton = NewButton("MegaBombButton", panel);
        coins.shieldDescription = NewText("Shield", panel, "");
        coins.shieldButton = NewButton("ShieldButton", panel);
    }

    /// <summary>A shop row: price, stock slider with its fill image, and the animated buy button.</summary>
    static (Text, Slider, Image, Button) ShopRow(string name, Transform parent)
    {
        // Each row is an object named after the item, holding Price, a Slider with a Fill image
        // child, and Buy. The tuple order (text, slider, fill image, button) matches the
        // deconstructions in StoreShop.
        Transform row = NewObject(name, parent).transform;
        Text price = NewText("Price", row, "");
        Slider slider = NewObject("Slider", row).AddComponent<Slider>();
        Image fill = NewObject("Fill", slider.transform).AddComponent<Image>();
        Button buy = NewButton("Buy", row);
        // The Animator is added with no controller assigned.
        buy.gameObject.AddComponent<Animator>();
        return (price, slider, fill, buy);
    }
}
