/*
 * Drives the main menu through the Play helper and the Commands host, then checks the rendered
 * screen text, the host's logged lines and its quit flag. Every test starts a fresh game, and the
 * first one saves its prefs before start so the menu reads them when it loads.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void MenuShowsSavedCoinsStarsClaimIconAndPlaysUiMusic()
    {
        // The coin total is saved under "stars" (PlayerPrefsManager's COINS_KEY).
        Play.Start(() => { PlayerPrefs.SetInt("stars", 120); PlayerPrefsManager.SetAchievementsClaim(1); PlayerPrefsManager.SetStars(4); });
        string screen = Commands.Show();
        Assert.Contains("Canvas/Coins: 120\nCanvas/Stars: 4", screen);
        Assert.Contains("Canvas/AchievementsButton/ClaimIcon: !", screen);
        // Host.Lines collects every line the host writes, so the music check searches all of them,
        // not only the last.
        Assert.Contains("[sound] play Audio/uIMusic", Host.Lines);
    }

    [Fact]
    public void MusicToggleStopsAndStartsMusicAndSfxToggleSilencesPlaySingle()
    {
        Play.Start();
        Play.Do("toggle Canvas/MusicToggle");
        Assert.Equal("[sound] stop Audio/uIMusic", Host.Lines[^1]);
        Play.Do("toggle Canvas/MusicToggle");
        Assert.Equal("[sound] play Audio/uIMusic", Host.Lines[^1]);
        // With sfx off, PlaySingle must log nothing, so the check scans every line rather than the
        // last one. Toggling sfx again brings the oneshot line back.
        Play.Do("toggle Canvas/SfxToggle");
        AudioManager.instance.PlaySingle(AudioManager.instance.btnClick);
        Assert.DoesNotContain("[sound] oneshot Audio/btnClick", Host.Lines);
        Play.Do("toggle Canvas/SfxToggle");
        AudioManager.instance.PlaySingle(AudioManager.instance.btnClick);
        Assert.Equal("[sound] oneshot Audio/btnClick", Host.Lines[^1]);
    }

    [Fact]
    public void ExitPanelNoKeepsTheGameAndYesEndsIt()
    {
        Play.Start();
        Play.Do("click Canvas/ExitButton");
        Assert.Contains("Canvas/ExitPanel(Clone)/Confirmation: Do you want to exit the game?", Commands.Show());
        Play.Do("click Canvas/ExitPanel(Clone)/NoButton");
        Assert.DoesNotContain("ExitPanel", Commands.Show());
        Assert.False(Host.QuitRequested);
        // Do runs both clicks in order: it opens a fresh panel and then confirms it.
        Play.Do("click Canvas/ExitButton", "click Canvas/ExitPanel(Clone)/YesButton");
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void LeaderboardTapAsksSignInWhichIsNotSignedIn()
    {
        Play.Start();
        Play.Do("click Canvas/LeaderboardButton");
        Assert.Equal("[signin] not signed in: leaderboard not shown", Host.Lines[^1]);
    }
}
