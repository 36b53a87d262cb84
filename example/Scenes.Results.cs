/*
 * Builds the level scene's end-of-level panels (complete, failed, extra life) and the pause menu
 * with its confirmation panel under the canvas. Each end panel starts inactive and is handed to
 * the GameplayUIManager found in the scene. That manager must exist before this runs: if
 * FindObjectOfType returns null, the first assignment throws. Scene changes go through a
 * gameoverpanel or pausemenu component on the same panel. Private fields are filled by name
 * through Host.Set. Video buttons pass reward types 3 and 4 to AdController.instance.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static partial class Scenes
{
    static partial void LevelResults(Transform canvas)
    {
        // Trailing digits 1–5 are cut from the object name to get the sprite's resource name. For
        // example, "Coin3" loads sprite "Coin" but keeps its object name, while "VideoIcon" loads
        // "VideoIcon".
        GameObject Img(string name, Transform parent, bool on = true) => NewImage(name, parent, name.TrimEnd('1', '2', '3', '4', '5'), on).gameObject;
        GameplayUIManager ui = Object.FindObjectOfType<GameplayUIManager>();
        // Eleven entries, where entry n holds the value n.
        ui.StarsRequired = new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };

        GameObject complete = NewObject("LevelCompletePanel", canvas, false);
        Transform c = complete.transform;
        gameoverpanel leave = complete.AddComponent<gameoverpanel>();
        NewText("Title", c, "LEVEL COMPLETE").gameObject.AddComponent<coinsvictorypaneltop>();
        ui.enemyStatsText = NewText("EnemiesKilled", c, "");
        ui.damageStatsText = NewText("Damage", c, "");
        EnemiesCoins counts = complete.AddComponent<EnemiesCoins>();
        counts._enemies = NewText("Enemies", c, "0");
        counts._coins = NewText("Coins", c, "0");
        complete.AddComponent<getlevelScore>();
        // Both restart buttons reload ModelLevel. The second one starts inactive.
        Button restart = NewButton("RestartButton", c, () => leave.LoadScene("ModelLevel"));
        Button restartAlone = NewButton("RestartButton2", c, () => leave.LoadScene("ModelLevel"), false);
        NewButton("MainMenuButton", c, () => leave.LoadScene("MainMenu"));
        // This button loads MainMenu. DisableNextButton then gets the UI manager and both restart
        // buttons' objects by field name.
        DisableNextButton next = NewButton("NextButton", c, () => leave.LoadScene("MainMenu")).gameObject.AddComponent<DisableNextButton>();
        Host.Set(next, "_gamePlayUiManger", ui);
        Host.Set(next, "restartButtonDeactivateWhenNextButtonDeactivate", restart.gameObject);
        Host.Set(next, "restartButtonActivateWhneNextButtonDeactivate", restartAlone.gameObject);
        Button twice = NewButton("DoubleCoinsButton", c);
        // The button hides itself as soon as the video is requested, so it can be pressed once per
        // panel whether or not the video is finished. AdController pays reward type 3 only for a
        // finished video.
        twice.onClick.AddListener(() => { AdController.instance.ShowVideoAdd(3); twice.gameObject.SetActive(false); });
        multiplierButton multiplier = twice.gameObject.AddComponent<multiplierButton>();
        multiplier.image1 = Img("VideoIcon", c);
        multiplier.image2 = Img("DoubleIcon", c);
        // Of the five multiplier images, only the first two start active.
        multiplier.image3 = Img("Coin3", c, false);
        multiplier.image4 = Img("Coin4", c, false);
        multiplier.image5 = Img("Coin5", c, false);
        GameObject effect = NewObject("DoubleCoinEffect", c);
        effect.AddComponent<doubleCoin>();
        // The effect holds Coin1–Coin3, all active and all using sprite "Coin".
        for (int i = 1; i <= 3; i++) Img("Coin" + i, effect.transform);
        StartDelay delay = NewObject("CoinsFly", c).AddComponent<StartDelay>();
        GameObject[] flying = new GameObject[5];
        // Coin1–Coin5 start inactive under the CoinsFly object, and flying[i] goes to the matching
        // coinOne…coinFive field.
        for (int i = 0; i < 5; i++) flying[i] = Img("Coin" + (i + 1), delay.transform, false);
        delay.coinOne = flying[0];
        delay.coinTwo = flying[1];
        delay.coinThree = flying[2];
        delay.coinFour = flying[3];
        delay.coinFive = flying[4];
        ui.levelCompletePanel = complete;

        GameObject failed = NewObject("LevelFailedPanel", canvas, false);
        gameoverpanel over = failed.AddComponent<gameoverpanel>();
        NewText("Title", failed.transform, "LEVEL FAILED");
        NewButton("RestartButton", failed.transform, () => over.LoadScene("ModelLevel"));
        NewButton("MainMenuButton", failed.transform, () => over.LoadScene("MainMenu"));
        ui.levelFailedPanel = failed;

        GameObject life = NewObject("ExtraLifePanel", canvas, false);
        Transform l = life.transform;
        adCheck check = life.AddComponent<adCheck>();
        // One action serves both video buttons. Reward type 4 ends in
        // UIManager.instance.ExtraLifeButtonPressed.
        UnityAction video = () => AdController.instance.ShowVideoAdd(4);
        Host.Set(check, "adButton", NewButton("VideoButton", l, video).gameObject);
        Host.Set(check, "adButtonNoCoin", NewButton("VideoOnlyButton", l, video).gameObject);
        Host.Set(check, "coinButton", NewButton("CoinButton", l, ui.BuyExtraLifeWithCoins).gameObject);
        Host.Set(check, "coinNoAdButton", NewButton("CoinOnlyButton", l, ui.BuyExtraLifeWithCoins).gameObject);
        // The countdown text starts at "5".
        NewText("CountDown", l, "5").gameObject.AddComponent<countDown>();
        ui.extraLifePanel = life;

        // The scene's own UIManager hands its pause menu to the kept one, resets the level score and goes.
        new GameObject("UIManager").AddComponent<UIManager>();
        GameObject pause = NewObject("PauseMenu", canvas);
        pausemenu menu = pause.AddComponent<pausemenu>();
        NewButton("PauseButton", canvas, menu.PauseGame);
        NewButton("ResumeButton", pause.transform, menu.ResumeGame);
        NewButton("RestartButton", pause.transform, () => menu.AskToLoad("ModelLevel"));
        NewButton("MainMenuButton", pause.transform, () => menu.AskToLoad("MainMenu"));
        // The confirmation panel starts hidden inside the pause menu. The pause menu's Restart and
        // MainMenu buttons only call AskToLoad, and both of this panel's buttons call the same
        // ConfirmLoad.
        GameObject confirm = NewObject("ConfirmationPanel", pause.transform, false);
        menu.confirmationPanel = confirm;
        Changespriteforconformationpanel sprites = confirm.AddComponent<Changespriteforconformationpanel>();
        Host.Set(sprites, "_pauseMenu", menu);
        Host.Set(sprites, "_restartButton", NewButton("RestartButton", confirm.transform, menu.ConfirmLoad).gameObject);
        Host.Set(sprites, "_mainMenuButton", NewButton("MainMenuButton", confirm.transform, menu.ConfirmLoad).gameObject);
        // NoButton calls CancelLoad; it is not given to Changespriteforconformationpanel.
        NewButton("NoButton", confirm.transform, menu.CancelLoad);
    }
}
