/*
 * Registers the three scenes by name, then builds the prefabs any scene may load as resources.
 * Each scene builder starts with Basics and then calls its parts in a fixed order. Later parts
 * rely on objects made by earlier ones, such as the "Coins" text, GameplayUIManager and Waves. The
 * main menu also creates the persistent managers and the audio manager with its clips. The small
 * helpers below make every object with a RectTransform under a parent.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The game's scenes and prefabs, built in code as the Unity scenes hold them. Each job's objects
/// are added by its own part (Scenes.*.cs); a part that is absent adds nothing.
/// </summary>
public static partial class Scenes
{
    public static void Register()
    {
        // Only the builder methods are passed here; they run when the scene is loaded.
        Host.RegisterScene("MainMenu", MainMenu);
        Host.RegisterScene("Store", Store);
        Host.RegisterScene("ModelLevel", ModelLevel);
        UiPrefabs();
        Prefabs();
    }

    static void MainMenu()
    {
        Transform canvas = Basics();
        // The persistent managers live in the main menu and keep themselves across loads; a copy
        // made when the menu opens again removes itself.
        GameObject managers = new GameObject("Managers");
        managers.AddComponent<EventHub>();
        GameObject audio = new GameObject("AudioManager");
        AudioManager sound = audio.AddComponent<AudioManager>();
        // The first AudioSource becomes musicSource and the second sfxSource.
        sound.musicSource = audio.AddComponent<AudioSource>();
        sound.sfxSource = audio.AddComponent<AudioSource>();
        foreach (string clip in new[] { "uIMusic", "gamePlayMusic", "semiPauseMusic", "gameOverMusic", "levelCompleteMusic",
            "gameCompleteMusic", "coinCollectibleSound", "missionStartSound", "playerShootingSound", "playerHitSound",
            "btnClick", "powerupCollectibleSound" })
        {
            // Each clip goes into the AudioManager field of the same name and is loaded from
            // "Audio/<name>".
            Host.Set(sound, clip, Clip(clip));
        }
        foreach (Type manager in new[] { typeof(ScoreManager), typeof(GameStatistics), typeof(EventParser), typeof(AchievmentsInventory),
            typeof(UIManager), typeof(PlayerInventory), typeof(GameAnalyticsManager), typeof(AdController), typeof(PlayGamesController), typeof(ABCInApp) })
        {
            // Each manager gets its own object, named after its type.
            new GameObject(manager.Name).AddComponent(manager);
        }
        Button shop = NewButton("ShopButton", canvas);
        shop.onClick.AddListener(shop.gameObject.AddComponent<LoadShop>().ShopLoad);
        // The parts run in this order after the shop button.
        MainMenuCoinsAndSound(canvas);
        MainMenuRewards(canvas);
        MainMenuLevelSelect(canvas);
        MainMenuWorkshop(canvas);
        MainMenuTools(canvas);
    }

    static void Store()
    {
        Transform canvas = Basics();
        Button back = NewButton("BackButton", canvas);
        MainMenuCoins toMenu = back.gameObject.AddComponent<MainMenuCoins>();
        // This text is named "Coins" because StoreShop and StoreCatalogue find it by that name, so
        // it must exist before they are called.
        Host.Set(toMenu, "coinText", NewText("Coins", canvas, ""));
        back.onClick.AddListener(() => toMenu.GoToShop("MainMenu"));
        StoreShop(canvas);
        StoreCatalogue(canvas);
    }

    static void ModelLevel()
    {
        Transform canvas = Basics();
        // LevelResults looks up GameplayUIManager and LevelTools looks up Waves, so both come
        // after LevelPlay and LevelBoss.
        LevelPlay(canvas);
        LevelBoss(canvas);
        LevelResults(canvas);
        LevelEnergy(canvas);
        LevelTools(canvas);
    }

    static partial void MainMenuCoinsAndSound(Transform canvas);
    static partial void MainMenuRewards(Transform canvas);
    static partial void MainMenuLevelSelect(Transform canvas);
    static partial void MainMenuWorkshop(Transform canvas);
    static partial void MainMenuTools(Transform canvas);
    static partial void StoreShop(Transform canvas);
    static partial void StoreCatalogue(Transform canvas);
    static partial void LevelPlay(Transform canvas);
    static partial void LevelBoss(Transform canvas);
    static partial void LevelResults(Transform canvas);
    static partial void LevelEnergy(Transform canvas);
    static partial void LevelTools(Transform canvas);
    /// <summary>Registers the prefabs the jobs' parts load as resources.</summary>
    static partial void Prefabs();

    /// <summary>Every scene: the main camera and the canvas tagged "canvas".</summary>
    static Transform Basics()
    {
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<AudioListener>();
        // The camera sits at z = -10, in front of objects placed at z = 0.
        camera.transform.position = new Vector3(0, 0, -10);
        GameObject canvas = new GameObject("Canvas");
        // The tag is lowercase "canvas", and the object has only a RectTransform with no Canvas
        // component.
        canvas.tag = "canvas";
        canvas.AddComponent<RectTransform>();
        return canvas.transform;
    }

    /// <summary>The loading panel UIManager shows while a level loads, and the shop's item cell.</summary>
    static void UiPrefabs()
    {
        GameObject panel = NewPrefab(DataConstants.LOADING_UI_PATH);
        panel.AddComponent<CanvasGroup>();
        panel.AddComponent<LoadingPanelHandler>();
        // Progress is made as a child of the loading panel prefab and carries the Slider.
        Host.Prefab("Progress", panel.transform).AddComponent<Slider>();
        GameObject cell = NewPrefab(DataConstants.SHOP_ITEM_CELL_UI_PATH);
        cell.AddComponent<Button>();
        Host.Prefab("Text", cell.transform).AddComponent<Text>();
    }

    /// <summary>A prefab registered as the resource at path, named by its last part.</summary>
    static GameObject NewPrefab(string path, string tag = "Untagged", int layer = 0)
    {
        // The name is the text after the last '/'. For example, "UI/Loading" gives "Loading". With
        // no '/', LastIndexOf returns -1, so the whole path is used.
        GameObject go = Host.Prefab(path.Substring(path.LastIndexOf('/') + 1));
        go.tag = tag;
        go.layer = layer;
        // The prefab becomes loadable through Resources at its full path.
        Host.RegisterResource(path, go);
        return go;
    }

    static AudioClip Clip(string name) => Resources.Load<AudioClip>("Audio/" + name);

    static GameObject NewObject(string name, Transform parent, bool active = true)
    {
        GameObject go = new GameObject(name);
        // The active flag is set only after the object is parented.
        go.AddComponent<RectTransform>();
        go.transform.SetParent(parent);
        go.SetActive(active);
        return go;
    }

    static Text NewText(string name, Transform parent, string text)
    {
        Text label = NewObject(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    static Button NewButton(string name, Transform parent, UnityAction tap = null, bool active = true)
    {
        Button button = NewObject(name, parent, active).AddComponent<Button>();
        // A null tap adds no listener, so callers can add their own afterwards, as the shop and
        // spin buttons do.
        if (tap != null) button.onClick.AddListener(tap);
        return button;
    }

    static Image NewImage(string name, Transform parent, string sprite, bool active = true)
    {
        Image image = NewObject(name, parent, active).AddComponent<Image>();
        // The sprite is loaded by its resource name, which may differ from the object's name.
        image.sprite = Resources.Load<Sprite>(sprite);
        return image;
    }
}
