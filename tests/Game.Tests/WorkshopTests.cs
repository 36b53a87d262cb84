/*
 * Drives the workshop screen through a scripted game harness and checks the results. Each test
 * starts a run with Play.Start, sometimes with a setup action that writes PlayerPrefs first. It
 * then sends text commands (click, drag, wait) and asserts on the carousel position, shown UI
 * text, saved prefs and log lines. The gun tests take Ship1's GunManagerWorkshop and set its
 * private _shipLevel, so each power-up starts from a known level. A second Play.Start inside a
 * test begins another run with a different setup.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WorkshopTests
{
    /// <summary>
    /// The trailing space lets a signed drag distance be appended; the tests swipe left with
    /// negative values.
    /// </summary>
    const string Carousel = "drag Canvas/Workshop/Carousel ";

    static float ContentX() => GameObject.Find("Canvas/Workshop/Carousel/Content").GetComponent<RectTransform>().anchoredPosition.x;

    /// <summary>
    /// GameObject.Find skips inactive objects, so the workshop is opened before Ship1 is looked up.
    /// </summary>
    static GunManagerWorkshop ShipAtLevel(int level)
    {
        Play.Do("click Canvas/WorkshopButton");
        GunManagerWorkshop guns = GameObject.Find("Canvas/Workshop/Ship1").GetComponent<GunManagerWorkshop>();
        Host.Set(guns, "_shipLevel", level);
        return guns;
    }

    /// <summary>
    /// Reads the newest log line holding "Level: ", so each check sees the latest logged gun level.
    /// </summary>
    static string GunLevel() => Host.Lines.Last(l => l.Contains("Level: ")).Split("Level: ")[1];

    [Fact]
    public void SwipingLeftTwiceShowsShip3LockedAndSelectsItOnceUnlocked()
    {
        Play.Start();
        Play.Do("click Canvas/WorkshopButton", Carousel + "-200", Carousel + "-200", "wait 1");
        // Two leftward drags settle the carousel at x = 25, the third ship's slot.
        Assert.Equal(25, ContentX());
        Assert.Contains("Canvas/Workshop/Ship3: Ship 3\nCanvas/Workshop/Locked: Locked", Commands.Show());
        Assert.Equal(0, PlayerPrefsManager.GetCurrentSelectedShip());

        // The setup unlocks and sets gun level 3, after which the same two drags select ship index
        // 2 instead of showing Locked.
        Play.Start(() => { PlayerPrefs.SetString("unlocked_guns_status", "1 1 1 0 0"); PlayerPrefsManager.SetGunLevel(3); });
        Play.Do("click Canvas/WorkshopButton", Carousel + "-200", Carousel + "-200");
        Assert.Contains("Canvas/Workshop/Ship3: Ship 3\nCanvas/Workshop/Selected: Selected", Commands.Show());
        Assert.Equal(2, PlayerPrefsManager.GetCurrentSelectedShip());
        Play.EnterLevel(1);
        Assert.Equal("[log] Ship: 2 \nLevel: 3", Host.Lines.Last(l => l.Contains("Ship: ")));
    }

    [Fact]
    public void CarouselStopsAtTheFirstAndFifthPositions()
    {
        Play.Start();
        // The right drag is clamped at the first ship, so the following left drag lands on Ship2
        // at x = 530.
        Play.Do("click Canvas/WorkshopButton", Carousel + "200", Carousel + "-200", "wait 1");
        Assert.Equal(530, ContentX());
        Assert.Contains("Canvas/Workshop/Ship2: Ship 2", Commands.Show());
        for (int i = 0; i < 5; i++) Play.Do(Carousel + "-200");
        // Five left drags clamp at the fifth ship; one right drag returns to Ship4 at x = -470.
        Play.Do(Carousel + "200", "wait 2");
        Assert.Equal(-470, ContentX());
        Assert.Contains("Canvas/Workshop/Ship4: Ship 4", Commands.Show());
    }

    [Fact]
    public void LevelUpGunsRebuildsTheGunHigherForTenSecondsAndItFiresPlayerBullets()
    {
        Play.Start();
        GunManagerWorkshop guns = ShipAtLevel(4);
        // Level 4 plus 3 shows 7. Halfway through the ten seconds the gun has two children; after
        // 10.1 s it is back to 4 with one Ship1Gun child.
        guns.LevelUpGuns(3);
        Assert.Equal("7", GunLevel());
        Play.Do("wait 5");
        Assert.Equal(2, guns._gunGameObjects.Single().transform.childCount);
        Play.Do("wait 5.1");
        Assert.Equal("4", GunLevel());
        Assert.Equal("Ship1Gun(Clone)", guns._gunGameObjects.Single().transform.GetChild(0).name);
        Assert.Equal(1, guns._gunGameObjects.Single().transform.childCount);

        // Fired bullets are root objects that stay around after deactivation, so some are
        // inactive.
        var bullets = Host.Roots().Where(g => g.name == "PlayerBullet(Clone)").ToList();
        Assert.InRange(bullets.Count, 3, 20);
        Assert.Contains(bullets, b => !b.activeSelf);
        Assert.All(bullets, b => Assert.Equal(DataConstants.STR_PLAYER_BULLET_TAG, b.tag));
        Assert.All(bullets, b => Assert.NotNull(b.GetComponent<BasePlayerBullet>()));
    }

    [Fact]
    public void LevelUpGunsIsCappedAt9AndEndsAfterTenSecondsOfRealTime()
    {
        Play.Start();
        GunManagerWorkshop guns = ShipAtLevel(7);
        // 7 + 3 is capped to 9. With timeScale 0 the level still reverts after 10.1 s, so the
        // timer does not use scaled time.
        Time.timeScale = 0;
        guns.LevelUpGuns(3);
        Assert.Equal("9", GunLevel());
        Play.Do("wait 10.1");
        Assert.Equal("7", GunLevel());
    }

    [Fact]
    public void ASecondPowerUpLastsItsFullTenSeconds()
    {
        Play.Start();
        GunManagerWorkshop guns = ShipAtLevel(4);
        guns.LevelUpGuns(3);
        Play.Do("wait 5");
        // The second boost (4 + 2 = 6) outlives the first one's end at 10.1 s and reverts only at
        // 15.1 s. Just one line logging level 4 appears.
        guns.LevelUpGuns(2);
        Play.Do("wait 5.1");
        Assert.Equal("6", GunLevel());
        Play.Do("wait 5");
        Assert.Equal("4", GunLevel());
        Assert.Single(Host.Lines, l => l.EndsWith("Level: 4"));
    }

    [Fact]
    public void UpgradeRowPaysThePriceAndShowsTheNextLevelUpToAllUpgradesDone()
    {
        Play.Start(() => PlayerPrefs.SetInt("stars", 500));
        // Starting from 500 stars, the first buy costs 100 and the next is priced at 200. The
        // third click below finds 200 left, is refused, and leaves level 2.
        Play.Do("click Canvas/WorkshopButton", "click Canvas/Workshop/Upgrades/megaBomb/Buy");
        Assert.Equal(400, PlayerPrefsManager.GetCoins());
        Assert.Contains("megaBomb/Level: Level 1/5\nCanvas/Workshop/Upgrades/megaBomb/Price: 200 stars", Commands.Show());
        Play.Do("click Canvas/Workshop/Upgrades/megaBomb/Buy", "click Canvas/Workshop/Upgrades/megaBomb/Buy");
        Assert.Equal(200, PlayerPrefsManager.GetCoins());
        Assert.Equal(2, PlayerPrefsManager.GetMegabombLevel());
        Assert.Contains("Canvas/Workshop/Notice: You Do Not have Enough Resources", Commands.Show());

        Play.Start(() => { PlayerPrefs.SetInt("stars", 500); PlayerPrefsManager.SetShipLoadOut("{\"gunLevel\":1}"); PlayerPrefsManager.SetGunLevel(3); });
        Play.Do("click Canvas/WorkshopButton", "click Canvas/Workshop/Upgrades/gunUpgrade/Buy");
        Assert.Equal((100, 4), (PlayerPrefsManager.GetCoins(), PlayerPrefsManager.GetGunLevel())); // from the saved level, not the loadout's

        // Level 9 to 10 spends all 1000 stars. At the maximum the price shows 0 and Buy is turned
        // off.
        Play.Start(() => { PlayerPrefs.SetInt("stars", 1000); PlayerPrefsManager.SetMagnetLevel(9); });
        Play.Do("click Canvas/WorkshopButton", "click Canvas/Workshop/Upgrades/magnet/Buy");
        Assert.Equal(0, PlayerPrefsManager.GetCoins());
        Assert.Contains("magnet/Description: All Upgrades Done\nCanvas/Workshop/Upgrades/magnet/Level: Level 10/10\n"
            + "Canvas/Workshop/Upgrades/magnet/Price: 0 stars\nCanvas/Workshop/Upgrades/magnet/Buy: button [off]", Commands.Show());
    }
}
