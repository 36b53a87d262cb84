/*
 * Drives a daily login reward and a limited video gift, keeping all progress in
 * PlayerPrefsManager. On the first launch of a new calendar date, Awake enables the button for the
 * current index of a seven-day cycle, then advances and stores that index and stores today's date;
 * claiming pays the matching rewardList quantity in coins. Up to three video gifts a day are
 * offered: Update counts down from a stored time of day and re-enables the ad button once three
 * hours have passed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


[System.Serializable]
public class dailyrewardmodel: ScriptableObject
{
   public List<RewardAmount> rewardList;
}

[System.Serializable]
public class RewardAmount
{
    public int quantity;
   
}



public class RewardController : MonoBehaviour
{
    public dailyrewardmodel dailyRewardModel;
    public Button [] claimRewardButton;


    DateTime currentDate;
    DateTime storedDate;

    TimeSpan networkTime;
    string networkTimestring;
    DateTime netTime;


    string currentTimeString;
    string storedTimeString;
    string targetTimeString;

    int count;
    int dayCounter;

    int targetHours = 3;

    int giftCounter;
    int targetGifts;

    public Text coinsText;
    public Text evoText;
    public Text gemText;
    public Text odText;

    public bool isrewardclaimed;

    public Button videoaAdButton;
    public Text remainingTimeText;

    void Awake()
    {
        // This string is parsed as 3 AM today and reduced by the elapsed time to give the
        // countdown; it matches targetHours.
        targetTimeString = "3:00:00 AM";

        // SetDate must run before IsDateChanged, which compares the dates that SetDate loads.
        SetText();
        SetDate();
        GetGiftCounterValue();
        GiftsPerDay();

        if (IsDateChanged())
        {
            RewardPlayer();
            ResetCounter();
            // Today's midnight, "12:00:00 AM", becomes the base of the gift timer for the new day.
            PlayerPrefsManager.SetStoredTime(currentDate.Date.ToString("hh:mm:ss tt"));
            ShowVideoButton();
            CheckAdAvailability();
            remainingTimeText.gameObject.SetActive(false);


        }

        CheckRewardStatus();

    }


    void Update()
    {
        GiftTimer();
    }


    void DisableAllButtons()
    {
        count = 0;

        while (count < claimRewardButton.Length)
        {
            claimRewardButton[count].interactable = false;
            count++;
        }     
    }


    public void RewardClaimed(Button claimButton)
    {
        PlayerPrefsManager.SetRewardClaimedStatus(0);
        claimButton.interactable = false;
        // This pays the entry at the current dayCounter, which CheckRewardStatus may have moved
        // back to the index of the enabled button.
        PlayerInventory.instance.AddCoins(dailyRewardModel.rewardList[dayCounter].quantity);
        coinsText.text = PlayerInventory.instance.GetCoins().ToString();
       
    }


    void SetText()
    {
        coinsText.text = PlayerInventory.instance.GetCoins().ToString();
        evoText.text = PlayerInventory.instance.EvoStone.ToString();
        gemText.text = PlayerInventory.instance.PowerGems.ToString();
        odText.text = PlayerInventory.instance.ODFrags.ToString();
    }


    void CheckRewardStatus()
    {
        if (PlayerPrefsManager.GetRewardStatus() == 1)
        {
            // RewardPlayer stored the index after the one it enabled, wrapping 7 to 0, so adding 6
            // modulo 7 steps back. Example: a stored 0 gives (0 + 6) % 7 = 6.
            dayCounter = (PlayerPrefsManager.GetDays() + 6) % 7;
            claimRewardButton[dayCounter].interactable = true;
            remainingTimeText.gameObject.SetActive(false);

        }

        if(PlayerPrefsManager.GetGiftStatus() == 1)
        {
            ShowVideoButton();
            CheckAdAvailability();
        }
     
    }

    

    void ResetDays()
    {
        // Keeps the index in 0 to 6: after day 6 the increment gives 7, which wraps to 0 and is
        // stored at once.
        if (dayCounter > 6)
        {
            dayCounter = 0;
            PlayerPrefsManager.SetDays(dayCounter);
        }

    }

    void SetDate()
    {
        currentDate = DateTime.Now;
        // ParseExact with a null provider uses the current culture and throws FormatException if
        // the stored string does not match this pattern.
        storedDate = DateTime.ParseExact(PlayerPrefsManager.GetDate(), "MM/dd/yyyy HH:mm:ss",
                         null);

      
    }

    public bool IsDateChanged()
    {
        // Only calendar dates are compared, so a later time on the same day returns false, as does
        // a clock set back.
        if (storedDate.Date < currentDate.Date)
        {
            return true;
        }
        return false;
    }

    void RewardPlayer()
    {
        dayCounter = PlayerPrefsManager.GetDays();
        DisableAllButtons();
        isrewardclaimed = false;
        claimRewardButton[dayCounter].interactable = true;
        PlayerPrefsManager.SetRewardClaimedStatus(1);
        dayCounter++;
        ResetDays();
        PlayerPrefsManager.SetDays(dayCounter);

        // The date is stored as midnight of today, so IsDateChanged stays false until the next
        // date.
        PlayerPrefsManager.SetDate(currentDate.Date.ToString("MM/dd/yyyy HH:mm:ss"));

    }



    public void ShowRewardedVideo()
    {
        AdController.instance.ShowVideoAdd(0);
        // Grants 100 stars, counts the gift and restarts the three-hour wait from the current
        // time.
        PlayerInventory.instance.SetReward(RewardItems.Rewards.stars, 100);
        SetText();
        IncrementCounter();
        HideVideoButton();
        PlayerPrefsManager.SetStoredTime(DateTime.Now.ToString("hh:mm:ss tt"));
        PlayerPrefsManager.SetGiftStatus(0);

    }

    void ShowVideoButton()
    {
        videoaAdButton.interactable = true;
    }

    void HideVideoButton()
    {
        videoaAdButton.interactable = false;
    }
    

    void CheckAdAvailability()
    {

        if (AdController.instance.isVideoAdLoaded())
        {
            ShowVideoButton();
        }
        else
        {
            HideVideoButton();
        }
    }


    

    void ResetCounter()
    {
        giftCounter = 0;
        PlayerPrefsManager.SetGiftCounter(giftCounter);
    }

    void IncrementCounter()
    {
        giftCounter++;
        PlayerPrefsManager.SetGiftCounter(giftCounter);
    }

    void GiftsPerDay()
    {
        targetGifts = 3;
    }

    void GetGiftCounterValue()
    {
        giftCounter = PlayerPrefsManager.GetGiftCounter();
    }


    void GiftTimer()
    {

        // Once three gifts are counted, the timer stops until ResetCounter runs on a new date. A
        // button that is not interactable means a wait is running.
        if(giftCounter < targetGifts)
        {
            if (!videoaAdButton.interactable)
            {
                currentTimeString = DateTime.Now.ToString("hh:mm:ss tt");
                storedTimeString = PlayerPrefsManager.GetStoredTime();

                var currentTime = Convert.ToDateTime(currentTimeString);
                var storedTime = Convert.ToDateTime(storedTimeString);
                // Past midnight the time of day is earlier than the stored one: it is the next day.
                if (currentTime < storedTime) currentTime = currentTime.AddDays(1);

                TimeSpan elapsed = currentTime.Subtract(storedTime);

                var targetTime = Convert.ToDateTime(targetTimeString);
                // Example: stored 10:00:00 AM and now 11:15:00 AM give elapsed 01:15:00, so 01:45:00
                // is shown as remaining.
                TimeSpan remaining = targetTime.Subtract(Convert.ToDateTime(elapsed.ToString()));

                remainingTimeText.text = remaining.ToString();

                // After the day wrap, elapsed is under 24 hours, so Hours is its whole-hour count,
                // and 3 h or more ends the wait.
                if (elapsed.Hours >= targetHours)
                {
                    remainingTimeText.gameObject.SetActive(false);
                    ShowVideoButton();
                    CheckAdAvailability();
                    PlayerPrefsManager.SetGiftStatus(1);
                    
                }
                else
                {
                    remainingTimeText.gameObject.SetActive(true);
                    HideVideoButton();
                  
                }
            }
        }
        
       
    }

}
