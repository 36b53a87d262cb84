/*
 * Builds the main menu's workshop panel, hidden until WorkshopButton is tapped. It holds five ship
 * views, locked and selected views, a carousel of three cells driven by CustomizedScroll, and one
 * upgrade row per enhancement type. All rows share one notice text.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static partial void MainMenuWorkshop(Transform canvas)
    {
        GameObject panel = NewObject("Workshop", canvas, false);
        NewButton("WorkshopButton", canvas, () => panel.SetActive(true));
        NewButton("CloseButton", panel.transform, () => panel.SetActive(false));

        WorkShopView view = panel.AddComponent<WorkShopView>();
        view.shipViews = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            // Ships are named Ship1–Ship5, but _shipNo is zero-based. Only the first ship starts
            // active.
            Text ship = NewText("Ship" + (i + 1), panel.transform, "Ship " + (i + 1));
            ship.transform.position = new Vector3(0, -3, 0);
            GunManagerWorkshop guns = ship.gameObject.AddComponent<GunManagerWorkshop>();
            guns._gunDefinitionScriptableObject = Resources.Load<GunDefinition>("GunDefinition");
            Host.Set(guns, "_shipNo", i);
            ship.gameObject.SetActive(i == 0);
            view.shipViews[i] = ship.gameObject;
        }
        view.lockedView = NewText("Locked", panel.transform, "Locked").gameObject;
        view.lockedView.SetActive(false);
        view.selectedView = NewText("Selected", panel.transform, "Selected").gameObject;

        GameObject carousel = NewObject("Carousel", panel.transform);
        carousel.AddComponent<ScrollRect>();
        GameObject content = NewObject("Content", carousel.transform);
        // The carousel content starts offset 1000 units along x.
        content.GetComponent<RectTransform>().anchoredPosition = new Vector2(1000, 0);
        CustomizedScroll scroll = carousel.AddComponent<CustomizedScroll>();
        // _scrollRect is given the carousel GameObject itself; the ScrollRect component added
        // above is not assigned.
        scroll._scrollRect = carousel;
        scroll.content = content;
        scroll._workShopView = view;
        scroll.cell1 = NewObject("Cell1", content.transform);
        scroll.cell2 = NewObject("Cell2", content.transform);
        scroll.cell3 = NewObject("Cell3", content.transform);
        // The carousel is the key for its drag handlers, and assigning again replaces any earlier
        // entry.
        Commands.DragHandlers[carousel] = (scroll.BegineDrag, scroll.EndDrag);

        Text notice = NewText("Notice", panel.transform, "");
        GameObject upgrades = NewObject("Upgrades", panel.transform);
        // One row per enum value, each named by the value's ToString. Every row loads EconomyData
        // itself.
        foreach (EnhancementPurchaseAbleItemTypes type in Enum.GetValues(typeof(EnhancementPurchaseAbleItemTypes)))
        {
            GameObject row = NewObject(type.ToString(), upgrades.transform);
            EnhancementRow cell = row.AddComponent<EnhancementRow>();
            cell.economyData = Resources.Load<EconomyData>("EconomyData");
            cell.itemType = type;
            cell.description = NewText("Description", row.transform, "");
            cell.level = NewText("Level", row.transform, "");
            cell.price = NewText("Price", row.transform, "");
            cell.purchaseButton = NewButton("Buy", row.transform, cell.Purchase);
            cell.notification = notice;
        }
    }
}
