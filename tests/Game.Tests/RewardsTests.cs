/*
 * Checks the daily spin, the free gift box, the daily rewards and their timers through the menu
 * screen and saved prefs. Launch saves a past first run and a date in MM/dd/yyyy HH:mm:ss form,
 * then applies each test's own prefs before the game starts, so the start-up date checks see them.
 * The tests move time by saving earlier dates rather than by waiting.
 */
using System;
using System.Globalization;
using UnityEngine;
using Xunit;

public class RewardsTests
{
    static void Launch(DateTime date, Action prefs) => Play.Start(() =>
    {
        PlayerPrefsManager.SetFirstRun();
        PlayerPrefsManager.SetDate(date.ToString("MM/dd/yyyy HH:mm:ss"));
        prefs();
    });

    [Fact]
    public void SpinPaysItsRestingSegmentOffersTwoAdSpinsAndCountsDownADay()
    {
        Play.Start();
        Assert.Contains("Canvas/DailySpin/SpinIcon: !\nCanvas/DailySpin/SpinButton: button [on]", Commands.Show());
        Play.Do("click Canvas/DailySpin/SpinButton");
        // After a spin the timer shows 23:59 plus seconds, the button is gone and exactly one
        // local notification is scheduled.
        Assert.Contains("Canvas/DailySpin/SpinTime: 23:59:", Commands.Show());
        Assert.DoesNotContain("SpinButton", Commands.Show());
        Assert.Single(LocalNotifications.Scheduled);
        Transform spinner = GameObject.Find("Canvas/SpinWheel/spinner").transform;
        int[] pay = { 40, 50, 55, 75, 25, 30 };
        Play.Do("wait 4");
        // Each of the six segments spans 60 degrees, so the resting angle divided by 60 picks the
        // payout. For example, 130 degrees gives index 2, which pays 55.
        int paid = pay[(int)spinner.localEulerAngles.z / 60];
        Assert.Equal(paid, PlayerPrefsManager.GetCoins());
        // The ad spins rest where the test puts the wheel: on the top edges of the first and fourth segments.
        foreach (var (angle, coins, centre) in new[] { (60f, 40, 30f), (240f, 75, 210f) })
        {
            // After 2.7 s of an ad spin, the wheel is forced to a segment edge. One second later
            // it must rest on that segment's centre, 30 degrees lower (60 to 30, 240 to 210), and
            // pay that segment's coins.
            Play.Do("click Canvas/SpinWheel/AdSpinButton", "wait 2.7");
            spinner.localEulerAngles = new Vector3(0, 0, angle);
            Play.Do("wait 1");
            Assert.Equal(centre, spinner.localEulerAngles.z);
            // paid accumulates, so after both ad spins it holds the first payout plus 40 and 75.
            Assert.Equal(paid += coins, PlayerPrefsManager.GetCoins());
            Assert.Contains("Canvas/Coins: " + paid, Commands.Show());
        }
        // Two ad spins use up the offer.
        Assert.DoesNotContain("AdSpinButton", Commands.Show());
    }

    [Fact]
    public void SpinIsOfferedAgainOnceItsTimeHasPassed()
    {
        // A stored spin day one minute in the past counts as expired. Start then resets the spin
        // status to 0 and offers the button again.
        Launch(DateTime.Now, () => { PlayerPrefsManager.SetDailySpinStatus(1); PlayerPrefsManager.SetDayStoredTime(DateTime.Now.AddMinutes(-1).ToString()); });
        Assert.Contains("Canvas/DailySpin/SpinIcon: !\nCanvas/DailySpin/SpinButton: button [on]", Commands.Show());
        Assert.Equal(0, PlayerPrefsManager.GetDailySpinStatus());
    }

    [Fact]
    public void ThreeGiftsADayPayTheirCoinsThenTheBoxHidesUntilAnotherDay()
    {
        Play.Start();
        // Three gifts pay 90 coins in all and hide the box. A quit and restart keeps it hidden,
        // and only a launch dated a day earlier with the gift count reset shows it again.
        Play.Do("click Canvas/FreeGiftBox", "wait 1.5");
        Assert.True(GameObject.Find("Canvas/GiftCoins"));
        Play.Do("click Canvas/FreeGiftBox", "click Canvas/FreeGiftBox");
        Assert.Equal(90, PlayerPrefsManager.GetCoins());
        Assert.DoesNotContain("FreeGiftBox", Commands.Show());
        Play.Do("quit");
        Commands.Start();
        Assert.DoesNotContain("FreeGiftBox", Commands.Show());
        Launch(DateTime.Now.AddDays(-1), () => PlayerPrefsManager.SetFreeGift(0));
        Assert.Contains("Canvas/FreeGiftBox: button [on]\nCanvas/GiftWatchText: Watch", Commands.Show());
    }

    [Fact]
    public void OnA12HourClockTheSavedDatesStillReadOnTheNextLaunch()
    {
        // Switches the current culture to a 12-hour long time pattern so times saved with default
        // formatting carry AM/PM. The finally restores the culture for later tests.
        CultureInfo culture = CultureInfo.CurrentCulture, clock = (CultureInfo)CultureInfo.InvariantCulture.Clone();
        clock.DateTimeFormat.LongTimePattern = "hh:mm:ss tt";
        CultureInfo.CurrentCulture = clock;
        try
        {
            Launch(DateTime.Now.AddDays(-1), () => { });
            Play.Do("quit");
            Commands.Start();
            Assert.Contains("Day1: button [on]", Commands.Show());
            Play.Do("click Canvas/FreeGiftBox", "click Canvas/FreeGiftBox", "click Canvas/FreeGiftBox", "quit");
            Commands.Start();
            Assert.Contains("Day1: button [on]", Commands.Show());
            Assert.DoesNotContain(Host.Lines, l => l.StartsWith("[error]"));
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void DayOneClaimPaysOnceAndTheVideoLocksForThreeHours()
    {
        Play.Start();
        Assert.Contains("Day1: button [on]\nCanvas/DailyRewards/Day2: button [off]", Commands.Show());
        Play.Do("click Canvas/DailyRewards/Day1");
        Assert.Equal(50, PlayerPrefsManager.GetCoins());
        // A second claim on the same day answers with the locked message instead of paying.
        Assert.Equal("Canvas/DailyRewards/Day1 is locked", Play.Do("click Canvas/DailyRewards/Day1"));
        Play.Do("click Canvas/DailyRewards/VideoButton");
        // The countdown may read 03:00:00 or 02:59:ss, since a second can pass before show.
        Assert.Matches(@"VideoButton: button \[off\]\nCanvas/DailyRewards/RemainingTime: (03:00:00|02:59:\d\d)", Commands.Show());
    }

    [Fact]
    public void VideoUnlocksAfterThreeHoursButNotAfterTheDaysThird()
    {
        // A stored time three hours earlier stays on the same day only from 3 a.m. on, so that
        // part runs only then.
        if (DateTime.Now.Hour >= 3)
        {
            Launch(DateTime.Now, () => { PlayerPrefsManager.SetGiftCounter(1); PlayerPrefsManager.SetStoredTime(DateTime.Now.AddHours(-3).ToString("hh:mm:ss tt")); });
            Assert.Contains("VideoButton: button [on]", Commands.Show());
        }
        // Gift counter 2 with status 1 makes this the day's third video. After it the button stays
        // off and no countdown shows.
        Launch(DateTime.Now, () => { PlayerPrefsManager.SetGiftCounter(2); PlayerPrefsManager.SetGiftStatus(1); });
        Play.Do("click Canvas/DailyRewards/VideoButton", "wait 1");
        Assert.DoesNotContain("RemainingTime", Commands.Show());
        Assert.Contains("VideoButton: button [off]", Commands.Show());
    }

    [Fact]
    public void AVideoTakenJustBeforeMidnightCountsOnPastMidnight()
    {
        // Whatever the current hour, a stored 11:59:59 PM must give either a countdown under four
        // hours or an unlocked button, with no error logged.
        Launch(DateTime.Now, () => { PlayerPrefsManager.SetGiftCounter(1); PlayerPrefsManager.SetStoredTime("11:59:59 PM"); });
        Play.Do("wait 0.1");
        Assert.Matches(@"RemainingTime: 0[0-3]:\d\d:\d\d|VideoButton: button \[on\]", Commands.Show());
        Assert.DoesNotContain(Host.Lines, l => l.StartsWith("[error]"));
    }

    [Fact]
    public void SeventhDayPaysItsCoinsAndTheWeekStartsOver()
    {
        // Day 6 saved a day earlier makes day 7 claimable. Claiming it pays 300 and resets the day
        // count to 0.
        Launch(DateTime.Now.AddDays(-1), () => PlayerPrefsManager.SetDays(6));
        Assert.Contains("Day6: button [off]\nCanvas/DailyRewards/Day7: button [on]", Commands.Show());
        Play.Do("click Canvas/DailyRewards/Day7");
        Assert.Equal(300, PlayerPrefsManager.GetCoins());
        Assert.Equal(0, PlayerPrefsManager.GetDays());
    }

    [Fact]
    public void WithoutAReadyVideoGiftAndVideoButtonsStayHiddenAndTheGiftShowsOnceOneLoads()
    {
        Play.Start();
        Play.Do("click Canvas/DailySpin/SpinButton");
        AdNetwork.Ready = false;
        Play.Do("wait 4");
        Assert.DoesNotContain("AdSpinButton", Commands.Show());
        Play.Do("click Canvas/ShopButton", "click Canvas/BackButton");
        string screen = Commands.Show();
        Assert.DoesNotContain("Gift", screen);
        Assert.Contains("VideoButton: button [off]", screen);
        Assert.DoesNotContain(Host.Lines, l => l.StartsWith("[error]"));
        AdNetwork.Ready = true;
        Play.Do("wait 0.1");
        Assert.Contains("Canvas/FreeGiftBox: button [on]\nCanvas/GiftWatchText: Watch", Commands.Show());
    }
}
