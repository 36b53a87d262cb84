using System;
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static partial class Scenes
{
    static partial void MainMenuWorkshop(Transform canvas)
    {
        RegisterGunPrefabs();
        GameObject panel = NewObject("Workshop", canvas, false);
        NewButton("WorkshopButton", canvas).onClick.AddListener(() => panel.SetActive(true));
        NewButton("CloseButton", panel.transform).onClick.AddListener(() => panel.SetActive(false));

        WorkShopView view = panel.AddComponent<WorkShopView>();
        view.shipViews = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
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
        content.GetComponent<RectTransform>().anchoredPosition = new Vector2(1000, 0);
        CustomizedScroll scroll = carousel.AddComponent<CustomizedScroll>();
        scroll._scrollRect = carousel;
        scroll.content = content;
        scroll._workShopView = view;
        scroll.cell1 = NewObject("Cell1", content.transform);
        scroll.cell2 = NewObject("Cell2", content.transform);
        scroll.cell3 = NewObject("Cell3", content.transform);
        Commands.DragHandlers[carousel] = (scroll.BegineDrag, scroll.EndDrag);

        Text notice = NewText("Notice", panel.transform, "");
        GameObject upgrades = NewObject("Upgrades", panel.transform);
        foreach (EnhancementPurchaseAbleItemTypes type in Enum.GetValues(typeof(EnhancementPurchaseAbleItemTypes)))
        {
            GameObject row = NewObject(type.ToString(), upgrades.transform);
            EnhancementRow cell = row.AddComponent<EnhancementRow>();
            cell.economyData = Resources.Load<EconomyData>("EconomyData");
            cell.itemType = type;
            cell.description = NewText("Description", row.transform, "");
            cell.level = NewText("Level", row.transform, "");
            cell.price = NewText("Price", row.transform, "");
            cell.purchaseButton = NewButton("Buy", row.transform);
            cell.purchaseButton.onClick.AddListener(cell.Purchase);
            cell.notification = notice;
        }
    }

    /// <summary>The ships' gun prefabs (the paths the GunDefinition asset uses) and their bullet; once per Host reset.</summary>
    public static void RegisterGunPrefabs()
    {
        if (Resources.Load("Guns/SideGun") != null) return;
        GameObject bullet = Host.Prefab("PlayerBullet");
        bullet.tag = DataConstants.STR_PLAYER_BULLET_TAG;
        bullet.AddComponent<SpriteRenderer>().sprite = (Sprite)Resources.Load("Bullets/PlayerBullet", typeof(Sprite));
        bullet.AddComponent<CircleCollider2D>().radius = 0.1f;
        bullet.AddComponent<BasePlayerBullet>();
        ReleaseToPool release = bullet.AddComponent<ReleaseToPool>();
        UnityEvent offScreen = new UnityEvent();
        UnityEventTools.AddPersistentListener(offScreen, release.GetReleasedToPool);
        Host.Set(bullet.AddComponent<OnBecameInvisibleHandler>(), "OnInvisible", offScreen);
        foreach (string name in new[] { "Ship1Gun", "Ship2Gun", "Ship3Gun", "Ship4Gun", "Ship5Gun", "SideGun" })
        {
            GameObject gun = Host.Prefab(name);
            UbhNwayShot shot = gun.AddComponent<UbhNwayShot>();
            shot._BulletPrefab = bullet;
            shot._BulletSpeed = 8f;
            shot._CenterAngle = 0f;
            shot._WayNum = name == "SideGun" ? 2 : 1;
            shot._BetweenAngle = 20f;
            UbhShotCtrl ctrl = gun.AddComponent<UbhShotCtrl>();
            ctrl._ShotList.Add(new UbhShotCtrl.ShotInfo { _ShotObj = shot, _AfterDelay = 0.25f });
            Host.RegisterResource("Guns/" + name, gun);
        }
    }
}
