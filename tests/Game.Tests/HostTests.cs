/*
 * Starts at the main menu and checks that clicking a missing path reports it, that the shop and
 * back buttons switch scenes, and that no error was logged.
 */
using Xunit;

public class HostTests
{
    [Fact]
    public void MainMenuOpensAndItsShopButtonLoadsTheStore()
    {
        Play.Start();
        Assert.StartsWith("scene: MainMenu", Commands.Show());
        Assert.Equal("cannot click Canvas/Nowhere: nothing active at Canvas/Nowhere", Play.Do("click Canvas/Nowhere"));
        Assert.StartsWith("scene: Store", Play.Do("click Canvas/ShopButton", "show"));
        Assert.StartsWith("scene: MainMenu", Play.Do("click Canvas/BackButton", "show"));
        Assert.DoesNotContain(UnityEngine.Host.Lines, line => line.StartsWith("[error]"));
    }
}
