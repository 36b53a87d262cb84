using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes and prefabs, built in code as the Unity scenes hold them. Each job's objects
/// are added by its own part (Scenes.*.cs); a part that is absent adds nothing.
/// </summary>
public static partial class Scenes
{
    public static void Register()
    {
        Host.RegisterScene("MainMenu", MainMenu);
        Host.RegisterScene("Store", Store);
        Host.RegisterScene("ModelLevel", ModelLevel);
        LoadingPanel();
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
        sound.musicSource = audio.AddComponent<AudioSource>();
        sound.sfxSource = audio.AddComponent<AudioSource>();
        foreach (string clip in new[] { "uIMusic", "gamePlayMusic", "semiPauseMusic", "gameOverMusic", "levelCompleteMusic",
            "gameCompleteMusic", "coinCollectibleSound", "missionStartSound", "playerShootingSound", "playerHitSound",
            "btnClick", "powerupCollectibleSound" })
        {
            Host.Set(sound, clip, Resources.Load("Audio/" + clip, typeof(AudioClip)));
        }
        new GameObject("ScoreManager").AddComponent<ScoreManager>();
        new GameObject("GameStatistics").AddComponent<GameStatistics>();
        new GameObject("EventParser").AddComponent<EventParser>();
        new GameObject("AchievmentsInventory").AddComponent<AchievmentsInventory>();
        new GameObject("UIManager").AddComponent<UIManager>();
        new GameObject("PlayerInventory").AddComponent<PlayerInventory>();
        new GameObject("GameAnalyticsManager").AddComponent<GameAnalyticsManager>();
        new GameObject("AdController").AddComponent<AdController>();
        new GameObject("PlayGamesController").AddComponent<PlayGamesController>();
        new GameObject("ABCInApp").AddComponent<ABCInApp>();
        Button shop = NewButton("ShopButton", canvas);
        shop.onClick.AddListener(shop.gameObject.AddComponent<LoadShop>().ShopLoad);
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
        Host.Set(toMenu, "coinText", NewText("Coins", canvas, ""));
        back.onClick.AddListener(() => toMenu.GoToShop("MainMenu"));
        StoreShop(canvas);
        StoreCatalogue(canvas);
    }

    static void ModelLevel()
    {
        Transform canvas = Basics();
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
        camera.AddComponent<Camera>().orthographic = true;
        camera.AddComponent<AudioListener>();
        camera.transform.position = new Vector3(0, 0, -10);
        GameObject canvas = new GameObject("Canvas");
        canvas.tag = "canvas";
        canvas.AddComponent<RectTransform>();
        return canvas.transform;
    }

    /// <summary>The loading panel UIManager shows while a level loads.</summary>
    static void LoadingPanel()
    {
        GameObject panel = Host.Prefab("LoadingUI");
        panel.AddComponent<CanvasGroup>();
        panel.AddComponent<LoadingPanelHandler>();
        Host.Prefab("Progress", panel.transform).AddComponent<Slider>();
        Host.RegisterResource(DataConstants.LOADING_UI_PATH, panel);
    }

    public static GameObject NewObject(string name, Transform parent, bool active = true)
    {
        GameObject go = new GameObject(name);
        go.AddComponent<RectTransform>();
        go.transform.SetParent(parent);
        go.SetActive(active);
        return go;
    }

    public static Text NewText(string name, Transform parent, string text)
    {
        Text label = NewObject(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    public static Button NewButton(string name, Transform parent)
    {
        return NewObject(name, parent).AddComponent<Button>();
    }
}
