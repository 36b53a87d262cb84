// Plain stand-in for the device's local notifications: records each scheduled notification and its time.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class LocalNotifications
{
    /// <summary>One entry per scheduled notification: "title|text|fireAt" (invariant culture date).</summary>
    public static List<string> Scheduled = new List<string>();

    static LocalNotifications()
    {
        Host.Resetting += () => Scheduled.Clear();
    }

    public static void Schedule(string title, string text, DateTime fireAt)
    {
        string at = fireAt.ToString(CultureInfo.InvariantCulture);
        Scheduled.Add(title + "|" + text + "|" + at);
        Host.Print("notification", title + ": " + text + " at " + at);
    }
}
