using UnityEngine;

/// <summary>
/// Persistent singleton (DontDestroyOnLoad) over the ads network. A rewarded video pays out, once
/// it has been watched to the end, whatever its reward type stands for.
/// </summary>
public class AdController : MonoBehaviour
{
    public static AdController instance = null;

    /// <summary>
    /// Reward types passed to ShowVideoAdd.
    /// 0: daily reward gift (RewardController), saved through PlayerInventory.
    /// 1: main-menu free gift box (FreeGiftBox).
    /// 2: another daily spin (DailySpin).
    /// 3: doubled coins on the level-complete panel.
    /// 4: extra life after the player's death.
    /// </summary>
    const int SAVE_REWARD = 0;
    const int FREE_GIFT = 1;
    const int DAILY_SPIN = 2;
    const int DOUBLE_COINS = 3;
    const int EXTRA_LIFE = 4;

    const string REWARDED_VIDEO_PLACEMENT = "rewardedVideo";

    private void Awake()
    {
        // The first controller survives scene loads; copies from reloaded scenes are destroyed.
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
    }

    public bool isVideoAdLoaded()
    {
        return AdNetwork.IsRewardedVideoReady();
    }

    public void ShowVideoAdd(int rewardType)
    {
        AdNetwork.ShowRewardedVideo(REWARDED_VIDEO_PLACEMENT, (bool finished) =>
        {
            // A video closed before its end earns nothing.
            if (finished)
            {
                GiveReward(rewardType);
            }
        });
    }

    void GiveReward(int rewardType)
    {
        switch (rewardType)
        {
            case SAVE_REWARD:
                EventHub.TriggerEvent(DataConstants.SAVE_REWARD_EVENT_KEY);
                break;
            case FREE_GIFT:
                EventHub.TriggerEvent(DataConstants.FREE_GIFT_EVENT_KEY);
                break;
            case DAILY_SPIN:
                EventHub.TriggerEvent(DataConstants.POST_VIDEO_AD_KEY);
                break;
            case DOUBLE_COINS:
                EventHub.TriggerEvent(DataConstants.DOUBLE_COINS_EVENT_KEY);
                break;
            case EXTRA_LIFE:
                UIManager.instance.ExtraLifeButtonPressed();
                break;
            default:
                break;
        }
    }

    public void ShowInterstitial()
    {
        AdNetwork.ShowInterstitial();
    }
}
