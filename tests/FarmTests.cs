/*
 * Drives the farm scene through GameTest helpers and checks what the player would see and what
 * gets stored. Farm(story, level) opens a level, and Play runs scripted steps: waits, clicks on
 * Class.method, hits, and stays in tagged zones at a set speed. Each test then reads the live
 * objects through manage.Instance and GamePoint.game, along with PlayerPrefs, Time and the
 * analytics Events. Several tests rely on state carried between these steps in one test: the timer
 * text, PlayerPrefs scores and level numbers, and which objects are active.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static UnityEngine.Analytics.Analytics;

/// <summary>The farm's core jobs: set-up, intro, timer and failing, parking, winning, pause.</summary>
public class FarmTests : GameTest
{
    /// <summary>
    /// Short names for the two singletons every assertion reads; they are looked up again on each
    /// use, so they follow whichever level Farm loaded last.
    /// </summary>
    static manage M => manage.Instance;
    static GamePoint Game => GamePoint.game;

    [Fact]
    public void EachStoryAndLevelSetsUpItsOwnVehicle()
    {
        // Each tuple is (story, level, expected names of the active vehicles joined by spaces,
        // index of the instruction panel that should be showing). For (1, 2), only tractortrally
        // may be active and instructions[42] must be visible.
        foreach (var (story, level, driven, hint) in new[] { (1, 3, "prado2", 43), (1, 2, "tractortrally", 42), (2, 2, "prado3", 24), (3, 2, "prado2", 1), (1, 6, "extra 143", 46) })
        {
            Farm(story, level);
            var all = new[] { M.prado1, M.prado2, M.prado3, M.tractortrally, M.extra[143] };
            Assert.Equal(driven, string.Join(" ", all.Where(v => v.activeSelf).Select(v => v.name)));
            Assert.True(M.instructions[hint].activeSelf);
        }
        // After the loop the last level loaded is (1, 6), so the current GamePoint must be the one
        // on extra[143]. Its clock still reads the full eight minutes because no instruction panel
        // has been dismissed.
        Assert.Same(M.extra[143].GetComponent<GamePoint>(), Game);
        Assert.Equal("08:00", Game.timing.text);
        Assert.True(M.extra[143].GetComponent<RCC_CarControllerV3>().engineRunning);
    }

    [Fact]
    public void ChosenTractorShowsItsModelAndTuning()
    {
        Play("wait 2.1", "click PlayScreen.play", "click Bus_Selection.tractor2");
        Farm(2, 3);
        var model = M.prado2.GetComponent<tractor_change>();
        Assert.True(model.trac3.activeSelf);
        Assert.False(model.trac1.activeSelf || model.trac2.activeSelf);
        var car = M.prado2.GetComponent<RCC_CarControllerV3>();
        // All three values are compared as one tuple, so a mismatch shows every tuning value at
        // once.
        Assert.Equal((360f, 15000f, 18000f), (car.maxspeed, car.maxEngineRPM, car.engineTorque));
        // Index 1 is the second tractor_change found in the hierarchy, whose renderers must all be
        // switched off.
        Assert.DoesNotContain(M.prado2.GetComponentsInChildren<tractor_change>()[1].rendering, r => r.enabled);
    }

    [Fact]
    public void IntroHandsOverToTheFarmerThenInstructionsStartTheClock()
    {
        Farm(3, 1);
        Assert.True(M.extra[50].activeSelf);
        // The intro runs for 46.5 seconds. After it, the farmer vehicle, the third-person camera
        // and the first instruction panel take over.
        Play("wait 46.5");
        Assert.False(M.extra[50].activeSelf);
        Assert.True(M.prado3.activeSelf && M.thidpecam.activeSelf && M.instructions[0].activeSelf && M.extrabtns.enabled);
        Play("click manage.instremove", "wait 0.5");
        Assert.False(M.instructions[0].activeSelf);
        // Half a second after the instructions close, the clock has ticked once, from 08:00 down
        // to 07:59.
        Assert.Equal("07:59", Game.timing.text);
    }

    [Fact]
    public void SkippedIntroKeepsTheFarmerOut()
    {
        Farm(1, 1);
        Play("click manage.skipbool", "click manage.firstcall", "wait 40");
        Assert.False(M.prado3.activeSelf || M.instructions[41].activeSelf || M.extra[50].activeSelf);
    }

    [Fact]
    public void LaterLevelsStartTheEngineUnderTheGlowThenAskForTheSeatbelt()
    {
        Farm(2, 3);
        Play("click manage.instremove");
        // The engine-start path must log its marker line exactly once, so a double start fails
        // here.
        Assert.Single(Log.ToString().Split('\n'), line => line.StartsWith("dummmyyyy"));
        var glow = GameObject.Find("glow").transform;
        Assert.True(M.prado2.GetComponent<RCC_CarControllerV3>().engineRunning && glow.GetChild(0).gameObject.activeSelf);
        Assert.False(M.RccTouchCanvas.enabled);
        // After 5.1 seconds the touch controls and the fourth glow child appear, followed in order
        // by the seatbelt, the start button with the buzzer, and the full button set.
        Play("wait 5.1");
        Assert.True(M.RccTouchCanvas.enabled && glow.GetChild(3).gameObject.activeSelf && M.extra[15].activeSelf);
        var seat = One<controls12>();
        Play("click controls12.seatfunction");
        Assert.True(seat.seatbelt.activeSelf);
        Play("click controls12.seatfun");
        Assert.True(seat.startbtn.activeSelf && seat.BuzzerSource.isPlaying);
        Play("click controls12.startfu");
        Assert.True(seat.RccButtonsObject.activeSelf && !seat.startbtn.activeSelf && !seat.BuzzerSource.isPlaying);
    }

    [Fact]
    public void TimeOutFailsTheLevelAndTheRefillContinuesIt()
    {
        Farm(1, 3);
        // 490 seconds is more than the 480 seconds in 08:00, so the clock runs out.
        Play("click manage.instremove", "wait 490");
        Assert.StartsWith("You ran out of time", M.failtxt.text);
        Assert.True(Game.EndCanvas.enabled && Game.imageFailed.activeSelf && AudioListener.pause);
        Assert.False(Game.imageComplete.activeSelf);
        Assert.Contains(Events, e => e.name == "Fail_0_Level_0");
        Play("click GamePoint.reward12", "wait 0.5");
        Assert.False(Game.EndCanvas.enabled);
        Assert.Equal(1, Time.timeScale);
        // Watching the refill closes the end screen, restores normal time, and sets the clock to
        // two and a half minutes.
        Assert.Equal("02:30", Game.timing.text);
    }

    [Fact]
    public void CollisionsFailAndOnlyPeopleAndAnimalsOfferAVideo()
    {
        Farm(3, 3);
        // Hitting a traffic car fails the level but offers no rewarded video (extra[104]). After a
        // restart, hitting an animal offers one, and watching it clears the failure and hides that
        // animal.
        Play("hit TrafficCar GamePoint", "wait 8");
        Assert.StartsWith("Your vehicle ran into car.", M.failtxt.text);
        Assert.True(Game.EndCanvas.enabled);
        Assert.False(M.extra[104].activeSelf);
        Play("click PauseSetting.Restart", "wait 0.1", "hit animal99 GamePoint");
        var animal = Game.trafic.gameObject;
        Assert.True(M.extra[104].activeSelf);
        Play("wait 8", "click UnityAdsRewardedButton.ShowRewardedVideo", "wait 1");
        Assert.False(Game.EndCanvas.enabled || M.extra[104].activeSelf || animal.activeSelf || M.failtxt1.activeSelf);
        Assert.Equal((1f, 1f), (Time.timeScale, AudioListener.volume));
    }

    [Fact]
    public void StoppingInATaskZoneFor4AndAHalfSecondsDoesTheTask()
    {
        Farm(1, 3);
        // Standing still in the zone for 4.6 seconds passes the 4.5-second threshold in the test
        // name, so the animal task completes and every animal-tagged object is gone.
        Play("speed 0", "stay animal GamePoint 4.6");
        Assert.True(Game.animals.activeSelf);
        Assert.False(Game.animals2.activeSelf || Game.parkingloading.activeSelf || GameObject.FindWithTag("animal"));
        Play("enter hartub GamePoint");
        Assert.True(Game.attchbtn.activeSelf);
        Play("exit hartub GamePoint", "enter cam GamePoint");
        Assert.False(Game.attchbtn.activeSelf || M.extra[15].activeSelf);
        Assert.True(M.extra[40].activeSelf);
        int pickUps = GameObject.FindGameObjectsWithTag("aim").Length;
        Play("enter aim GamePoint");
        // Each pick-up removes exactly one aim-tagged object.
        Assert.Equal(pickUps - 1, GameObject.FindGameObjectsWithTag("aim").Length);
    }

    [Fact]
    public void DungPickedUpIsCleanedAwayThenTheLevelIsWon()
    {
        Farm(2, 4);
        Play("speed 0", "stay dungpick GamePoint 4.6");
        Assert.True(M.extra[83].activeSelf);
        Assert.False(Game.rcccan.enabled || M.extra[85].activeSelf);
        Play("wait 9");
        Assert.True(M.extra[84].activeSelf);
        Assert.False(M.extra[83].activeSelf);
        Play("wait 6");
        // The dung level is won 15 seconds after the pick-up. The stored score becomes 1600 and
        // story 2 advances from level 4 to 5.
        Assert.Equal((1600, 5), (PlayerPrefs.GetInt("score"), PlayerPrefs.GetInt("LevelNumber1")));
    }

    [Fact]
    public void ParkingCountRestartsOnLeavingAndNeverRunsWhileMoving()
    {
        Farm(1, 3);
        // 3 s, then leaving, then 3 s more is six seconds in total, yet the stack stays. This
        // shows that leaving the zone restarts the count rather than pausing it.
        Play("speed 0", "stay stack GamePoint 3", "exit stack GamePoint", "wait 0.1", "stay stack GamePoint 3");
        Assert.True(GameObject.FindWithTag("stack") && Game.parkingloading.activeSelf);
        // Another 1.6 s brings the unbroken stay to 4.6 s, which completes the stack task.
        Play("stay stack GamePoint 1.6");
        Assert.Null(GameObject.FindWithTag("stack"));
        Play("speed 5", "stay stackdrop GamePoint 1");
        Assert.True(Game.badMoveTxt.activeSelf);
        // Time spent moving (speed 5) never counts, so one still second plus the 2.1 s wait leaves
        // the drop-off undone and clears the warning.
        Play("stay stackdrop GamePoint 4", "speed 0", "stay stackdrop GamePoint 1", "wait 2.1");
        Assert.True(GameObject.FindWithTag("stackdrop"));
        Assert.False(Game.badMoveTxt.activeSelf);
    }

    [Fact]
    public void WinningScoresTheLevelMovesOnAndShowsTheEarnings()
    {
        PlayerPrefs.SetInt("score", 1000);
        Farm(1, 3);
        Play("speed 0", "stay EndBox GamePoint 4.6", "wait 0.3");
        // Starting from 1000, the win adds 3400, giving 4400, and story 1 moves from level 3 to 4.
        // The earnings texts later repeat these as 1000, 3400, 0 and 4400.
        Assert.Equal((4400, 4), (PlayerPrefs.GetInt("score"), PlayerPrefs.GetInt("LevelNumber")));
        Assert.False(Game.EndCanvas.enabled);
        Play("wait 6.5");
        Assert.True(Game.EndCanvas.enabled && Game.imageComplete.activeSelf);
        Assert.False(Game.imageFailed.activeSelf);
        Assert.Equal("1000 3400 0 4400", string.Join(" ", M.earn.Select(t => t.text)));
        Assert.Contains(Events, e => e.name == "Complete_0_Level_0");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void LastLevelOfAStoryScoresWithoutMovingOnAndReturnsToTheStories()
    {
        int score = 0;
        // PlayerPrefs are not reset between the three runs, so the expected score accumulates:
        // 48000, then 86400, then 104600.
        foreach (var (story, level, add) in new[] { (1, 10, 48000), (2, 13, 38400), (3, 21, 18200) })
        {
            Farm(story, level);
            Play("speed 0", "stay EndBox GamePoint 4.6", "wait 4.5");
            Assert.Equal(score += add, PlayerPrefs.GetInt("score"));
            // Stories 1, 2 and 3 keep their level in LevelNumber, LevelNumber1 and LevelNumber2.
            // On a last level, that value stays at the level just played.
            Assert.Equal(level, PlayerPrefs.GetInt(story == 1 ? "LevelNumber" : story == 2 ? "LevelNumber1" : "LevelNumber2"));
            Assert.Equal("playscreen", Scene);
            Assert.True(Bus_Selection.bs.storycanvas.enabled);
            Assert.False(Bus_Selection.bs.LevelCanvas.enabled);
        }
    }

    [Fact]
    public void PauseAlmostStopsTimeAndResumeRestoresIt()
    {
        Farm(1, 3);
        var pause = One<PauseSetting>();
        Play("click PauseSetting.pause");
        // Pause sets the time scale to this tiny value rather than zero, and Assert.Equal compares
        // the floats exactly.
        Assert.Equal(0.000001f, Time.timeScale);
        Assert.True(pause.pauseCanvas.enabled && AudioListener.pause && EndingScreen.en.loadImage.activeSelf);
        Assert.False(EndingScreen.en.imageFailed.activeSelf);
        Play("click PauseSetting.Resume");
        Assert.Equal(1, Time.timeScale);
        Assert.False(pause.pauseCanvas.enabled || AudioListener.pause);
    }

    [Fact]
    public void PauseMenuWaysOutRestoreTimeAndLoadTheirScene()
    {
        PlayerPrefs.SetInt("LevelNumber1", 5);
        Farm(1, 4);
        Play("click PauseSetting.pause", "click PauseSetting.Restartwin", "wait 0.1");
        // With LevelNumber1 preset to 5, Restartwin from story 1 level 4 is expected to leave
        // LevelNumber at 3 and LevelNumber1 at 4, and to show levels[2].
        Assert.Equal((3, 4), (PlayerPrefs.GetInt("LevelNumber"), PlayerPrefs.GetInt("LevelNumber1")));
        Assert.True(M.levels[2].activeSelf);
        Play("click PauseSetting.pause", "click PauseSetting.NoBtn");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void QuittingTheFarmSendsTheLevelAndPlayTime()
    {
        Farm(2, 5, 2);
        Play("quit");
        // Quitting sends exactly these two events, in this order. The data keys end in a space,
        // and are used exactly as the game writes them.
        Assert.Equal(new[] { "Quit_Level_Story2_5", "User_Played_Time" }, Events.Select(e => e.name));
        Assert.Equal(1, Events[0].data["Quit "]);
        Assert.Equal(Time.time, Events[1].data["User_Played_Time "]);
    }
}
