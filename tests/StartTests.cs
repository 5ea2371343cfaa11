/*
 * Checks the splash timing and walks the menus from the splash screen to story one, level one.
 */
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void SplashLoadsTheMenuTwoSecondsAfterStart()
    {
        // The scene is still the splash at 1.96 s and the menu by 2.06 s.
        FarmPlayer.Wait(1.96f);
        Assert.Equal("splash", Scene);
        FarmPlayer.Wait(0.1f);
        Assert.Equal("playscreen", Scene);
    }

    [Fact]
    public void SamplePathReachesStoryOneLevelOne()
    {
        Play("wait 2.5", "click PlayScreen.play");
        // The button is clicked six times before a story is chosen.
        for (int i = 0; i < 6; i++) Play("click freecoins.ClickToWatch");
        Play("click Bus_Selection.story1", "click Levels.Level1", "click Levels.PurchaseAttachment",
             "click btnoffscmain.DisableButtonAndStart", "wait 3", "click Levels.Level1", "wait 4");
        Assert.Equal("test", Scene);
        Assert.Equal(1, PlayerPrefs.GetInt("story"));
        Assert.Equal(1, PlayerPrefs.GetInt("LevelNumber"));
        var m = manage.Instance;
        // Level one's root and its extras are on, and the three vehicles are off.
        Assert.True(m.levels[0].activeSelf && m.extra[50].activeSelf && m.extra[7].activeSelf);
        Assert.False(m.prado3.activeSelf || m.tractortrally.activeSelf || m.prado1.activeSelf);
    }
}
