/*
 * Adds the main menu's coin and star counters, an achievements button with a claim icon, music and
 * sound-effect toggles that report to AudioManager, an exit confirmation panel prefab wired to the
 * UIManager object found by name, and exit and leaderboard buttons.
 */
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static partial void MainMenuCoinsAndSound(Transform canvas)
    {
        Text coins = NewText("Coins", canvas, "");
        Host.Set(coins.gameObject.AddComponent<MainMenuCoins>(), "coinText", coins);
        Text stars = NewText("Stars", canvas, "");
        Host.Set(stars.gameObject.AddComponent<GetStarsQuantity>(), "starsText", stars);
        Button achievements = NewButton("AchievementsButton", canvas);
        Host.Set(achievements.gameObject.AddComponent<GetClaimCount>(), "notificationIcon", NewText("ClaimIcon", achievements.transform, "!").gameObject);

        Toggle music = NewObject("MusicToggle", canvas).AddComponent<Toggle>();
        Toggle sfx = NewObject("SfxToggle", canvas).AddComponent<Toggle>();
        // Both start on, and no listener is attached yet, so these assignments call nothing.
        music.isOn = sfx.isOn = true;
        // AudioManager.instance is read on each change, not at build time.
        music.onValueChanged.AddListener(_ => AudioManager.instance.SetBackgroundMusic(music));
        sfx.onValueChanged.AddListener(_ => AudioManager.instance.SetSfxMusic(sfx));

        GameObject panel = Host.Prefab("ExitPanel");
        panel.AddComponent<RectTransform>();
        Text question = Host.Prefab("Confirmation", panel.transform).AddComponent<Text>();
        question.text = "Do you want to exit the game?";
        Host.Set(panel.AddComponent<ExitPanelModel>(), "_confirmationText", question);
        // Throws when no active object named UIManager exists.
        UIManager ui = GameObject.Find("UIManager").GetComponent<UIManager>();
        UnityEventTools.AddPersistentListener(Host.Prefab("YesButton", panel.transform).AddComponent<Button>().onClick, ui.ExitGame);
        UnityEventTools.AddPersistentListener(Host.Prefab("NoButton", panel.transform).AddComponent<Button>().onClick, ui.DestroyClone);
        ui.ExitPanel = panel;
        NewButton("ExitButton", canvas, ui.ShowExitPanel);
        // Unlike ui above, UIManager.instance is read when the button is clicked.
        NewButton("LeaderboardButton", canvas, () => UIManager.instance.ShowLeaderBoard());
    }
}
