/*
 * Whenever the panel is enabled, picks which reward buttons to show from two checks: whether a
 * video ad is loaded and whether the player holds more than 150 coins.
 */
using UnityEngine;
public class adCheck : MonoBehaviour
{
    [SerializeField] GameObject adButton;
    [SerializeField] GameObject adButtonNoCoin;
    [SerializeField] GameObject coinButton;
    [SerializeField] GameObject coinNoAdButton;

    private void OnEnable()
    {
        // Without a loaded ad, all three ad-related buttons are hidden, and only the coin-only
        // button may appear.
        if (!AdController.instance.isVideoAdLoaded())
        {
            adButton.SetActive(false);
            coinButton.SetActive(false);
            adButtonNoCoin.SetActive(false);
            if (PlayerInventory.instance.GetCoins() > 150)
            {
                coinNoAdButton.SetActive(true);
            }
            else
            {
                coinNoAdButton.SetActive(false);
            }
        }
        else
        {
            coinNoAdButton.SetActive(false);
            // Exactly 150 coins counts as too few, so the ad-only button shows instead of the coin
            // and ad pair.
            if (PlayerInventory.instance.GetCoins() > 150)
            {
                coinButton.SetActive(true);
                adButton.SetActive(true);
                adButtonNoCoin.SetActive(false);
            }
            else
            {
                coinButton.SetActive(false);
                adButtonNoCoin.SetActive(true);
                adButton.SetActive(false);
            }
        }

    }


}
