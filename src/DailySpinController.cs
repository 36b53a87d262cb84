/*
 * Gates the daily spin with a stored status flag and a stored deadline string. Status 0 means a
 * spin is available, and status 1 makes Update count down to the deadline each frame. Taking a
 * spin stores status 1 and a deadline 24 hours ahead, schedules an Android notification with the
 * remaining time, and hides the button until the countdown ends.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class DailySpinController : MonoBehaviour
{
    int shouldShowTime;

    public TimeSpan remainingTime;

    DateTime current;
    DateTime tomorrow;
    DateTime storedDate;
    

    [SerializeField]
    Text dailySpinTime;

    [SerializeField]
    GameObject _notificationIcon;

    [SerializeField]
    GameObject _spinButton;

    private void Awake()
    {
        dailySpinTime.text = string.Empty;


            shouldShowTime = PlayerPrefsManager.GetDailySpinStatus();

        if(shouldShowTime == 0)
        {
            _notificationIcon.SetActive(true);
        }
        else
        {
            _notificationIcon.SetActive(false);
        }

    }


    private void Update()
    {
        if (shouldShowTime == 1)
        {
            GetTime();
        }
    }

    void GetTime()
    {
        current = DateTime.Now;
        tomorrow = Convert.ToDateTime(PlayerPrefsManager.GetDayStoredTime());
        remainingTime = tomorrow - current;

        // The components are not zero-padded, so 5 h 3 min 9 s shows as 5:3:9, and days are
        // dropped from the text.
        dailySpinTime.text = remainingTime.Hours + ":" + remainingTime.Minutes + ":" + remainingTime.Seconds;

        // Once the deadline has passed, every component is zero or negative, so the spin is
        // released.
        if(remainingTime.Hours <= 0 && remainingTime.Minutes <= 0 && remainingTime.Seconds <= 0)
        {
            PlayerPrefsManager.SetDailySpinStatus(0);
            EnableDailySpinButton();
            _notificationIcon.SetActive(true);
        }
        else
        {
            DisableDailySpinButton();
            _notificationIcon.SetActive(false);
        }

    }

    public void SetDailySpinStatus()
    {
        PlayerPrefsManager.SetDailySpinStatus(1);

        tomorrow = DateTime.Now.AddHours(24);
        PlayerPrefsManager.SetDayStoredTime(tomorrow.ToString());

        shouldShowTime = PlayerPrefsManager.GetDailySpinStatus();

        // GetTime must run here to fill remainingTime before the notification is scheduled with
        // it.
        GetTime();

        NotificationsManager.SchedulueNotificatonForDailySpinOnAndroid(remainingTime);

        DisableDailySpinButton();

        _notificationIcon.SetActive(false);
    }


    void EnableDailySpinButton()
    {
        dailySpinTime.text = string.Empty;
        _spinButton.SetActive(true);
    }

    void DisableDailySpinButton()
    {
        _spinButton.SetActive(false);
    }
}
