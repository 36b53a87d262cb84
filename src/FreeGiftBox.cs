/*
 * Shows a button that pays coins for watching a video ad, limited to a daily count kept in player
 * prefs. Update shows the box and its prompt only while a video is loaded and gifts remain.
 * DecrementCounter plays the ad, spends a gift, pays the reward and stamps the date when the last
 * gift is used. OnEnable resets the count to 3 when the stored date is not today, and the
 * free-gift event plays the coin animation after a delay.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System;


public class FreeGiftBox : MonoBehaviour
{
    [SerializeField]
    private int _rewardCoins;
    private DateTime current;
    private DateTime tomorrow;
    private int _freeGiftCounter;
    [SerializeField]
    private GameObject _coinAnimation,_watchText;

    private void Awake()
    {
    }

    private void Update()
    {
        if (AdController.instance.isVideoAdLoaded())
        {
            // With no gifts left the object deactivates itself, which also stops this Update until
            // something enables it again.
            if (PlayerPrefsManager.GetFreeGift() <= 0)
            {
                this.gameObject.SetActive(false);
                _watchText.SetActive(false);
            }
            else
            {
                GetComponent<Button>().enabled = true;
                _watchText.SetActive(true);
            }
        }
        else
        {
            // Hidden but still active, so Update shows the box once a video loads.
            GetComponent<Button>().enabled = false;
            _watchText.SetActive(false);
            GetTime();
        }
    }

    void GetTime()
    {
        current = System.DateTime.Now;
        tomorrow = current.AddDays(1).Date;

        double hoursRemaining = ((tomorrow - current).TotalHours);
        // Whole hours are subtracted so this is the leftover minutes; the seconds line drops whole
        // hours and minutes too, so 2.5 hours left gives 2, 30 and 0.
        double minutesUntil = (tomorrow - current).TotalMinutes - (int)hoursRemaining * 60;
        double secondsUntil = ((tomorrow - current).TotalSeconds) - (int)hoursRemaining * 60 * 60 - (int)minutesUntil * 60;

        // The count resets to 3 only when all three parts come out exactly zero.
        if (hoursRemaining == 0 && minutesUntil == 0 && secondsUntil == 0)
        {
            _freeGiftCounter = 3;
            PlayerPrefsManager.SetFreeGift(_freeGiftCounter);
        }
    }

    public void DecrementCounter()
    {
        AdController.instance.ShowVideoAdd(1);
        _freeGiftCounter = PlayerPrefsManager.GetFreeGift();
        _freeGiftCounter--;

        if(_freeGiftCounter <=0)
        {
            PlayerPrefsManager.SetDate(System.DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss"));
        }
        PlayerPrefsManager.SetFreeGift(_freeGiftCounter);
        PlayerInventory.instance.AddCoins(_rewardCoins);
        EventHub.TriggerEvent(DataConstants.UPDATE_MAIN_COINS_KEY);
    }

    private void OnEnable()
    {
        EventHub.AttachListener(DataConstants.FREE_GIFT_EVENT_KEY, GiftReward);
        // Only the calendar days are compared, so a stamp from earlier today keeps the count;
        // ParseExact throws if the stored text is not in this format.
        if(!System.DateTime.Equals(System.DateTime.Now.Date,System.DateTime.ParseExact(PlayerPrefsManager.GetDate(), "MM/dd/yyyy HH:mm:ss", null).Date) )
        {
            _freeGiftCounter = 3;
            PlayerPrefsManager.SetFreeGift(_freeGiftCounter);
        }

        _freeGiftCounter = PlayerPrefsManager.GetFreeGift();
    }

    private void OnDisable()
    {
        EventHub.DetachListener(DataConstants.FREE_GIFT_EVENT_KEY, GiftReward);
    }

    void GiftReward()
    {
        StartCoroutine(WaitForAnimationEnd(1.0f));
    }

    IEnumerator WaitForAnimationEnd(float time)
    {
        yield return new WaitForSecondsRealtime(time);
        _coinAnimation.SetActive(true);
        yield return new WaitForSecondsRealtime(2);
        _coinAnimation.SetActive(false);        
    }
}
