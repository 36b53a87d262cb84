// Plain stand-in for the ads network SDK: an ad is ready unless the host says otherwise; each ad shown is an output line.
using System;
using UnityEngine;

public static class AdNetwork
{
    public static bool Ready = true;

    static AdNetwork()
    {
        Host.Resetting += () => Ready = true;
    }

    public static bool IsRewardedVideoReady()
    {
        return Ready;
    }

    /// <summary>Shows a rewarded video, which is watched to the end at once (onFinished(true)).
    /// When no ad is ready nothing is shown and onFinished(false) is called.</summary>
    public static void ShowRewardedVideo(string placement, Action<bool> onFinished)
    {
        if (!Ready)
        {
            Host.Print("ad", "rewarded video not ready: " + placement);
            if (onFinished != null) onFinished(false);
            return;
        }
        Host.Print("ad", "rewarded video shown: " + placement);
        if (onFinished != null) onFinished(true);
    }

    public static void ShowInterstitial()
    {
        Host.Print("ad", "interstitial shown");
    }
}
