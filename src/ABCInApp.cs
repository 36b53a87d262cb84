using UnityEngine;

/// <summary>
/// Persistent singleton (DontDestroyOnLoad) over the store's billing service. A paid purchase is
/// handed to the open store's StoreController, which grants it; the free gift package is paid for
/// by watching a rewarded video instead of money.
/// </summary>
public class ABCInApp : MonoBehaviour
{
    public static ABCInApp instance = null;

    /// <summary>
    /// The store ID StoreController shows as "Watch" instead of a price.
    /// </summary>
    const string FREE_GIFT_STORE_ID = "freeGiftPackage";

    const string FREE_GIFT_VIDEO_PLACEMENT = "storeFreeGift";

    private void Awake()
    {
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

    public void BuyFromStore(string storeID)
    {
        if (storeID == FREE_GIFT_STORE_ID)
        {
            BuyWithVideo(storeID);
        }
        else
        {
            Billing.Purchase(storeID, (bool paid) => OnPurchaseResult(storeID, paid));
        }
    }

    void BuyWithVideo(string storeID)
    {
        // Only a video watched to the end pays for the gift; with no video ready nothing is shown.
        AdNetwork.ShowRewardedVideo(FREE_GIFT_VIDEO_PLACEMENT, (bool finished) => OnPurchaseResult(storeID, finished));
    }

    void OnPurchaseResult(string storeID, bool paid)
    {
        if (paid)
        {
            FindObjectOfType<StoreController>().AddPurchaseToInventory(storeID);
        }
        else
        {
            Debug.Log("Purchase of " + storeID + " not completed: nothing granted");
        }
    }
}
