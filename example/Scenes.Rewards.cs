/*
 * Builds the main menu's reward UI: the daily spin button and its hidden wheel, the free gift box,
 * and the seven-day daily rewards panel. Private fields of each component are filled by name
 * through Host.Set. Listeners run in the order they are added, so a tap on the spin button opens
 * the wheel, then calls SetDailySpinStatus, then requests a video with reward type 2.
 */
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static partial void MainMenuRewards(Transform canvas)
    {
        GameObject spin = NewObject("DailySpin", canvas);
        DailySpinController controller = spin.AddComponent<DailySpinController>();
        Host.Set(controller, "dailySpinTime", NewText("SpinTime", spin.transform, ""));
        Host.Set(controller, "_notificationIcon", NewText("SpinIcon", spin.transform, "!").gameObject);
        Button spinButton = NewButton("SpinButton", spin.transform);
        Host.Set(controller, "_spinButton", spinButton.gameObject);
        GameObject wheel = NewObject("SpinWheel", canvas, false);
        DailySpin dailySpin = wheel.AddComponent<DailySpin>();
        // Each ring's object is named after its field without the leading underscore. For example,
        // "_spinner" makes an object "spinner", and the next line finds it by that name. Each ring
        // gets a Rotate component.
        foreach (string ring in new[] { "_spinner", "_outerCircle", "_centerCircle", "_innerBoundary" })
            Host.Set(dailySpin, ring, NewObject(ring.TrimStart('_'), wheel.transform).AddComponent<Rotate>());
        Host.Set(dailySpin, "_spinnerTransform", wheel.transform.Find("spinner"));
        var coins = new GameObject[5];
        // Here the coins are numbered Coin0–Coin4 from zero. All load sprite "Coin" and start
        // inactive.
        for (int i = 0; i < 5; i++) coins[i] = NewImage("Coin" + i, wheel.transform, "Coin", false).gameObject;
        Host.Set(dailySpin, "_spinCoin", coins);
        Button adSpin = NewButton("AdSpinButton", wheel.transform);
        Host.Set(dailySpin, "_adSpinButton", adSpin.gameObject);
        spinButton.onClick.AddListener(() => wheel.SetActive(true));
        spinButton.onClick.AddListener(controller.SetDailySpinStatus);
        spinButton.onClick.AddListener(() => AdController.instance.ShowVideoAdd(2));
        // The ad spin button hides itself before the video is requested.
        adSpin.onClick.AddListener(() => adSpin.gameObject.SetActive(false));
        adSpin.onClick.AddListener(() => AdController.instance.ShowVideoAdd(2));
        NewButton("CloseButton", wheel.transform, () => wheel.SetActive(false));

        Button gift = NewButton("FreeGiftBox", canvas);
        FreeGiftBox box = gift.gameObject.AddComponent<FreeGiftBox>();
        // The gift box gets 30 as its _rewardCoins value.
        Host.Set(box, "_rewardCoins", 30);
        Host.Set(box, "_watchText", NewText("GiftWatchText", canvas, "Watch"));
        Host.Set(box, "_coinAnimation", NewImage("GiftCoins", canvas, "Coin", false).gameObject);
        gift.onClick.AddListener(box.DecrementCounter);

        GameObject panel = NewObject("DailyRewards", canvas);
        RewardController rewards = panel.AddComponent<RewardController>();
        rewards.dailyRewardModel = (dailyrewardmodel)Resources.Load("DailyRewards");
        rewards.claimRewardButton = new Button[7];
        for (int i = 0; i < 7; i++)
        {
            // `day` is declared inside the loop, so each listener captures its own button, and
            // RewardClaimed receives the day that was tapped. All seven days start
            // non-interactable.
            Button day = rewards.claimRewardButton[i] = NewButton("Day" + (i + 1), panel.transform);
            day.interactable = false;
            day.onClick.AddListener(() => rewards.RewardClaimed(day));
        }
        rewards.coinsText = NewText("Coins", panel.transform, "");
        rewards.evoText = NewText("EvoStones", panel.transform, "");
        rewards.gemText = NewText("Gems", panel.transform, "");
        rewards.odText = NewText("OdFrags", panel.transform, "");
        // The video button starts disabled, and the remaining-time text starts hidden.
        rewards.videoaAdButton = NewButton("VideoButton", panel.transform, rewards.ShowRewardedVideo);
        rewards.videoaAdButton.interactable = false;
        rewards.remainingTimeText = NewText("RemainingTime", panel.transform, "");
        rewards.remainingTimeText.gameObject.SetActive(false);
    }
}
