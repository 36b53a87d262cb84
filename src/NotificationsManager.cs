using UnityEngine;
using System;

/// <summary>
/// Schedules the device's local notifications.
/// </summary>
public static class NotificationsManager
{
    const string DAILY_SPIN_TITLE = "Daily Spin";
    const string DAILY_SPIN_TEXT = "Your daily spin is ready!";

    /// <summary>
    /// Tells the player the daily spin is ready once the given time has passed from now.
    /// </summary>
    public static void SchedulueNotificatonForDailySpinOnAndroid(TimeSpan delay)
    {
        LocalNotifications.Schedule(DAILY_SPIN_TITLE, DAILY_SPIN_TEXT, DateTime.Now.Add(delay));
    }
}
