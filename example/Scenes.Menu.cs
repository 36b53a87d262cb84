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
        music.isOn = sfx.isOn = true;
        music.onValueChanged.AddListener(_ => AudioManager.instance.SetBackgroundMusic(music));
        sfx.onValueChanged.AddListener(_ => AudioManager.instance.SetSfxMusic(sfx));

        GameObject panel = Host.Prefab("ExitPanel");
        panel.AddComponent<RectTransform>();
        Text question = Host.Prefab("Confirmation", panel.transform).AddComponent<Text>();
        question.text = "Do you want to exit the game?";
        Host.Set(panel.AddComponent<ExitPanelModel>(), "_confirmationText", question);
        Host.Prefab("YesButton", panel.transform).AddComponent<Button>();
        Host.Prefab("NoButton", panel.transform).AddComponent<Button>();
        GameObject.Find("UIManager").GetComponent<UIManager>().ExitPanel = panel;
        // Nothing in the game opens the panel: the exit button makes the copy that DestroyClone removes.
        NewButton("ExitButton", canvas, () =>
        {
            UIManager ui = UIManager.instance;
            ui.ExitPanelCopy = Object.Instantiate(ui.ExitPanel, ui.Canvas);
            ui.ExitPanelCopy.transform.Find("YesButton").GetComponent<Button>().onClick.AddListener(ui.ExitGame);
            ui.ExitPanelCopy.transform.Find("NoButton").GetComponent<Button>().onClick.AddListener(ui.DestroyClone);
        });
        NewButton("LeaderboardButton", canvas, () => UIManager.instance.ShowLeaderBoard());
    }
}
