/*
 * Plays the menu as a player does, from the splash through the start, story, level, store and
 * settings screens. Menu adds the splash wait before each list of commands. Tests seed PlayerPrefs
 * before loading to set coins, locks, sound and levels, then assert on canvases, stored prefs,
 * analytics events, logged text and the active scene. Several tests load playscreen again to check
 * that stored choices are applied on load.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The menu's jobs (2 to 18), each from the splash through the menu as a player goes.</summary>
public class MenuTests : GameTest
{
    /// <summary>The splash hands over to the menu, then the commands run.</summary>
    static void Menu(params string[] lines) => Play(new[] { "wait 2.1" }.Concat(lines).ToArray());

    /// <summary>
    /// Distinct collapses equal labels, so when every label shows 2000 this gives just "2000";
    /// labels that still differ are joined with spaces.
    /// </summary>
    static string Labels => string.Join(" ", One<Bus_Selection>().ak.Select(t => t.text).Distinct());

    /// <summary>How many of levels 2 to 22 take clicks, and with their lock hidden.</summary>
    static int Open()
    {
        var l = One<Levels>();
        // Each open button must also have its lock hidden, so both counts agree.
        int open = l.btn2.Count(b => b.GetComponent<Button>().interactable);
        Assert.Equal(open, l.loc2.Count(g => !g.activeSelf));
        return open;
    }

    [Fact]
    public void SoundToggleSwitchesIconVolumeAndMusic()
    {
        // A stored 1 means sound off: the off icon shows and the music is stopped.
        PlayerPrefs.SetInt("SoundOnOff", 1);
        Menu();
        var p = One<PlayScreen>();
        var music = One<BackAudio>().au;
        Assert.True(p.soundoff.activeSelf && !p.soundon.activeSelf && !music.isPlaying);
        Play("click PlayScreen.soud", "wait 0.1");
        Assert.True(p.soundon.activeSelf && !p.soundoff.activeSelf && music.isPlaying);
        Assert.Equal((0, 1f, 1f), (PlayerPrefs.GetInt("SoundOnOff"), PlayerPrefs.GetFloat("volume112"), AudioListener.volume));
        Play("click PlayScreen.soud", "wait 0.1");
        Assert.True(p.soundoff.activeSelf && !music.isPlaying);
        Assert.Equal((1, 0f, 0f), (PlayerPrefs.GetInt("SoundOnOff"), PlayerPrefs.GetFloat("volume112"), AudioListener.volume));
    }

    [Fact]
    public void MenuScreensOpenAndCloseAndClickOnlyWithSound()
    {
        // The Rate, MoreGames and privacy clicks leave the button sound silent, while play starts
        // it.
        Menu("click PlayScreen.soud", "click PlayScreen.Rate", "click PlayScreen.MoreGames", "click PlayScreen.privacy");
        var p = One<PlayScreen>();
        Assert.False(p.button.isPlaying);
        Play("click PlayScreen.play");
        Assert.True(p.button.isPlaying && !p.StartCanvas.enabled && p.TruckCanvas.enabled);
        Play("click PlayScreen.TruckbackBtn");
        Assert.True(p.StartCanvas.enabled);
        Play("click PlayScreen.play", "click Bus_Selection.story1");
        Assert.True(p.LevelCanvas.enabled);
        Play("click PlayScreen.levelbackBtn");
        Assert.True(!p.LevelCanvas.enabled && p.TruckCanvas.enabled);
        Play("click PlayScreen.seting");
        Assert.True(p.SettingPanel.activeSelf);
        Play("click PlayScreen.setingback", "click PlayScreen.quite");
        Assert.True(!p.SettingPanel.activeSelf && p.QuitCanvas.enabled && !p.StartCanvas.enabled);
        Play("click PlayScreen.NoBtn");
        Assert.True(!p.QuitCanvas.enabled && p.StartCanvas.enabled && !Host.QuitRequested);
        Play("click PlayScreen.quite", "click PlayScreen.YesBtn");
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void QuitSendsTheLevelAndPlayTimeAndAddsTheSession()
    {
        PlayerPrefs.SetInt("story", 3);
        PlayerPrefs.SetInt("LevelNumber2", 5);
        PlayerPrefs.SetFloat("user_time", 120);
        Menu("quit");
        // Story 3 with LevelNumber2 at 5 is reported as Story2_5.
        Assert.Equal(new[] { "Quit_Level_Story2_5", "User_Played_Time" }, Analytics.Events.Select(e => e.name));
        // 122.1 is the stored 120 seconds plus the 2.1 seconds of the splash wait, checked to
        // three places.
        Assert.Equal(122.1f, (float)Analytics.Events[1].data["User_Played_Time_ "], 3);
    }

    [Fact]
    public void EachStoryOpensOnlyItsUnlockedLevels()
    {
        PlayerPrefs.SetInt("lockNumb", 3);
        PlayerPrefs.SetInt("LevelNumber1", 5);
        Menu("click PlayScreen.play", "click Bus_Selection.story2");
        Assert.True(One<Levels>().level.enabled);
        // Each story opens one level fewer than its stored number: LevelNumber1 5 gives 4 here and
        // lockNumb 3 gives 2 below.
        Assert.Equal((2, 4), (PlayerPrefs.GetInt("story"), Open()));
        Play("click PlayScreen.levelbackBtn");
        Assert.True(One<Bus_Selection>().storycanvas.enabled);
        Play("click Bus_Selection.story1");
        Assert.Equal((1, 2), (PlayerPrefs.GetInt("story"), Open()));
    }

    [Fact]
    public void NextLevelFromTheFarmOpensTheLevelScreenWithTheStorysLocks()
    {
        Farm(3, 4);
        Play("click PauseSetting.NextButton", "wait 0.1");
        Assert.Equal("playscreen", Scene);
        Assert.True(One<PlayScreen>().LevelCanvas.enabled);
        // Story 3 level 4 gives 3 open levels by the same rule.
        Assert.Equal(3, Open());
    }

    [Fact]
    public void LevelWithoutAttachmentLoadsTheFarmBehindTheLoadingScreen()
    {
        Menu("click PlayScreen.play", "click Bus_Selection.story1", "click Levels.Level3");
        var l = One<Levels>();
        Assert.Equal(3, PlayerPrefs.GetInt("LevelNumber"));
        Assert.Equal("Start_0_Level_3", Analytics.Events.Last().name);
        // The store and loading canvases stay hidden at first; loading shows at 1.02 seconds, and
        // the farm scene loads about two seconds after that.
        Assert.False(l.store.enabled || l.loading.enabled);
        Play("wait 1.02");
        Assert.True(l.loading.enabled && l.loading.GetComponent<AsyncLoadScene>().enabled);
        Play("wait 1");
        Assert.Equal("playscreen", Scene);
        Play("wait 1.1");
        Assert.Equal("test", Scene);
    }

    [Fact]
    public void StoryOneLevelSixAfterLevelFivesAttachmentLoadsTheFarm()
    {
        PlayerPrefs.SetInt("lockNumb", 6);
        // atch2 at 5 lets story 1 level 6 load the farm without showing the store.
        PlayerPrefs.SetInt("atch2", 5);
        Menu("click PlayScreen.play", "click Bus_Selection.story1", "click Levels.Level6", "wait 3.2");
        Assert.Equal("test", Scene);
    }

    [Fact]
    public void ShownExtraOneLoadsTheFarm()
    {
        Menu();
        // No script shows extra[1]: a button of the scene does, as Unity's click events can.
        One<Levels>().extra[1].SetActive(true);
        // Loading shows within 0.1 seconds and the farm scene is active two seconds later.
        Play("wait 0.1");
        Assert.True(One<Levels>().loading.enabled);
        Play("wait 2");
        Assert.Equal("test", Scene);
    }

    [Fact]
    public void StoreSellsTheAttachmentOnlyForEnoughCoins()
    {
        PlayerPrefs.SetInt("score", 2000);
        Menu("click PlayScreen.play", "click Bus_Selection.story2", "click Levels.Level4");
        var l = One<Levels>();
        var pay = One<btnoffscmain>();
        Assert.True(l.store.enabled && !l.level.enabled && l.attachment1[4].activeSelf);
        // At 2000 coins the purchase fails: extra[0] shows, the pay flag is set, and neither coins
        // nor atch1 change.
        Play("click Levels.PurchaseAttachment", "click btnoffscmain.DisableButtonAndStart");
        Assert.True(l.extra[0].activeSelf && pay.pay && pay.myButton.interactable);
        Assert.Equal((2000, 0), (PlayerPrefs.GetInt("score"), PlayerPrefs.GetInt("atch1")));
        Play("click Levels.storeback", "click freecoins.ClickToWatch", "click Levels.PurchaseAttachment");
        Assert.True(!l.extra[0].activeSelf && !pay.pay);
        // The video adds 2500, making 4500; the purchase costs 3000, leaving 1500, and atch1 is
        // stored as 4.
        Assert.Equal((1500, 4), (PlayerPrefs.GetInt("score"), PlayerPrefs.GetInt("atch1")));
        Play("click Levels.levelback");
        Assert.True(l.level.enabled && !l.store.enabled);
        Play("click Levels.Level4", "wait 1.02");
        Assert.True(l.loading.enabled && !l.store.enabled);
    }

    [Fact]
    public void FlatAttachmentOfStoryThreeLevelTwoIsPaid()
    {
        PlayerPrefs.SetInt("score", 5000);
        Menu("click PlayScreen.play", "click Bus_Selection.story3", "click Levels.Level2", "click Levels.PurchaseAttachmentFlat");
        // The flat attachment costs 3500: 5000 falls to 1500 and atch22 is set to 1.
        Assert.Equal((1500, 1), (PlayerPrefs.GetInt("score"), PlayerPrefs.GetInt("atch22")));
    }

    [Fact]
    public void PayingCountsTheCoinsDownThenShowsPlay()
    {
        PlayerPrefs.SetInt("score", 5000);
        Menu("click PlayScreen.play", "click Bus_Selection.story2", "click Levels.Level4", "click Levels.PurchaseAttachment",
             "click btnoffscmain.DisableButtonAndStart", "wait 1");
        var pay = One<btnoffscmain>();
        var shown = One<Bus_Selection>().ak;
        Assert.False(pay.myButton.interactable);
        // One second into paying, label 4 is partway down from 5000 while label 0 still shows
        // 5000.
        Assert.InRange(int.Parse(shown[4].text), 4880, 4920);
        Assert.Equal("5000", shown[0].text);
        Play("wait 1.1");
        // About two seconds in, every label and the stored score have reached 2000, and play has
        // replaced the pay button.
        Assert.Equal(("2000", 2000), (Labels, PlayerPrefs.GetInt("score")));
        Assert.True(!pay.btn.activeSelf && pay.play.activeSelf);
        Play("wait 1");
        Assert.Equal("2000", Labels);
    }

    [Fact]
    public void FreeCoinVideoAddsTwoThousandFiveHundred()
    {
        Menu("click freecoins.ClickToWatch", "click freecoins.ClickToWatch");
        // Two videos from no coins give 5000, so each adds 2500.
        Assert.Equal((5000, "5000"), (PlayerPrefs.GetInt("score"), Labels));
    }

    [Fact]
    public void PurchasesAnswerNotInitialized()
    {
        Menu("click Purchaser.Buy_remove_Ads", "click Purchaser.RestorePurchases");
        // Log holds what the game wrote to the console, which GameTest redirects.
        var log = Log.ToString();
        Assert.Contains("BuyProductID FAIL. Not initialized.", log);
        Assert.Contains("RestorePurchases FAIL. Not initialized.", log);
    }

    [Fact]
    public void PlayerNameIsStoredAndShown()
    {
        Menu("click playernameget.playern");
        var n = One<playernameget>();
        var l = One<Levels>();
        Assert.True(n.playername.activeSelf);
        Play("click playernameget.nameset");
        Assert.True(!n.playername.activeSelf && l.playername.activeSelf && PlayerPrefs.HasKey("GoldAmount"));
        // Saving an empty name still creates the GoldAmount key, with an empty string.
        Assert.Equal("", l.player.text);
        Play("click playernameget.playern", "type NameField Ann", "click playernameget.nameset");
        Assert.Equal(("Ann", "Ann"), (PlayerPrefs.GetString("GoldAmount"), l.player.text));
        SceneManager.LoadScene("playscreen");
        Play("wait 0.1");
        // On reload the stored name shows on the text2534 mesh and in Levels.
        Assert.Equal(("Ann", "Ann"), (One<text2534>().GetComponent<TextMesh>().text, One<Levels>().player.text));
        Assert.True(One<Levels>().playername.activeSelf);
    }

    [Fact]
    public void GraphicsSliderSetsAndKeepsTheQuality()
    {
        Menu();
        var slider = One<QUALITYSETTING>().graphic_slider;
        Assert.Equal((1f, 1), (slider.value, QualitySettings.GetQualityLevel()));
        Play("slide GraphicsSlider 2", "click QUALITYSETTING.graphic_control");
        // Slider value 2 is stored as Graphics_N 2 and sets quality level 6.
        Assert.Equal((2, 6), (PlayerPrefs.GetInt("Graphics_N"), QualitySettings.GetQualityLevel()));
        SceneManager.LoadScene("playscreen");
        Play("wait 0.1");
        Assert.Equal(2f, One<QUALITYSETTING>().graphic_slider.value);
    }

    [Fact]
    public void SteeringButtonCyclesTheStoredMode()
    {
        Menu();
        var s = RCC_Settings.Instance;
        (int, bool, bool) Mode() => (PlayerPrefs.GetInt("control"), s.useSteeringWheelForSteering, s.useAccelerometerForSteering);
        Assert.Equal((1, true, false), Mode());
        Play("click controls12.sterring");
        // The steering button cycles the stored control value 1, 2, 0 and back to 1.
        Assert.Equal((2, false, false), Mode());
        Play("click controls12.sterring");
        Assert.Equal((0, false, true), Mode());
        // Settings are set back to wheel steering before reload, so the later check shows that the
        // stored 0 is applied again on load.
        s.useSteeringWheelForSteering = true; s.useAccelerometerForSteering = false;
        SceneManager.LoadScene("playscreen");
        Play("wait 0.1");
        Assert.Equal((0, false, true), Mode());
        Play("click controls12.sterring");
        Assert.Equal((1, true, false), Mode());
        // Tilt and button modes change the settings but leave the stored control value at 1.
        Play("click controls12.UseTiltSteering");
        Assert.Equal((1, false, true), Mode());
        Play("click controls12.buttons");
        Assert.Equal((1, false, false), Mode());
    }

    [Fact]
    public void ModeButtonsShowTheirPanels()
    {
        Menu("click Animtr.classic");
        var a = One<Animtr>();
        Assert.True(a.ClassicPart1.activeSelf && a.ClassicPart2.activeSelf && a.ClassicPart3.activeSelf && !a.KnockoutPart1.activeSelf);
        Play("click Animtr.knockout", "click Animtr.tim", "click Animtr.one");
        // After all four mode clicks, every GameObject field of Animtr is active.
        Assert.All(typeof(Animtr).GetFields().Where(f => f.FieldType == typeof(GameObject)), f => Assert.True(((GameObject)f.GetValue(a)).activeSelf));
    }

    [Fact]
    public void LevelButtonsTakeTheSpriteOfTheirLocks()
    {
        PlayerPrefs.SetInt("lockNumb2", 4);
        Menu("click PlayScreen.play", "click Bus_Selection.story3", "wait 0.1");
        var l = One<Levels>();
        Sprite Shown(int level) => l.btn2[level - 2].GetComponent<Button>().image.sprite;
        var sprites = One<SPRITECHANGE>();
        // With lockNumb2 at 4, levels 2, 3 and 4 take sprites from three different components;
        // after going back, level 3 shows the lock sprite.
        Assert.Same(l.newSprite, Shown(2));
        Assert.Same(sprites.newSprite, Shown(3));
        Assert.Same(One<spritechnagead>().newSprite1, Shown(4));
        Play("click PlayScreen.levelbackBtn", "wait 0.1");
        Assert.Same(sprites.locksprite, Shown(3));
    }

    [Fact]
    public void MissionTextsTypeLetterByLetter()
    {
        Menu("wait 0.2");
        var mission = One<AnimatedText>().TextArea;
        var lines = One<AnimatedText1>();
        // About 2.3 seconds after start, the mission shows "Missi" and the line text "D".
        Assert.Equal(("Missi", "D"), (mission.text, lines.TextArea.text));
        Assert.True(lines.LineAudioSources[0].isPlaying);
        Play("wait 1");
        int typed = lines.TextArea.text.Length;
        Play("wait 0.5");
        // The line text gains five letters in half a second, and the mission is complete by then.
        Assert.Equal(("Mission 1", typed + 5), (mission.text, lines.TextArea.text.Length));
        Play("wait 3");
        // Three seconds later the line text is null, its object is off and other is shown.
        Assert.True(lines.TextArea.text == null && !lines.gameObject.activeSelf && lines.other.activeSelf);
    }

    [Fact]
    public void TitleNamesTheTreeCutterLevel()
    {
        PlayerPrefs.SetInt("LevelNumber2", 1);
        Menu();
        // LevelNumber2 at 1 makes the title read "Tree Cutter".
        Assert.Equal("Tree Cutter", One<textchange>().titleText.text);
    }
}
