/*
 * Runs five small behaviours, one fact each, through the shared Farm and Play helpers: the
 * seatbelt prompt, a one-time win score, the story-two rain level, the shaped button's pixel hit
 * test, and the starting audio.
 */
using UnityEngine;
using Xunit;

/// <summary>The five plain slips, each through its job.</summary>
public class SlipTests : GameTest
{
    [Fact]
    public void SeatbeltAsksOnlyWhileTheDrivingCanvasIsShown()
    {
        Farm(1, 2);
        // With the driving canvas off, seatfunction leaves both the canvas and the seatbelt prompt
        // hidden.
        manage.Instance.RccTouchCanvas.enabled = false;
        Play("click controls12.seatfunction");
        Assert.False(manage.Instance.RccTouchCanvas.enabled);
        Assert.False(One<controls12>().seatbelt.activeSelf);
    }

    [Fact]
    public void StoryThreeLevelTwentyTwoPaysTheFirstWinScoreOnce()
    {
        Farm(3, 22);
        // The first win adds 18200; a second win in the same level adds only 5000.
        Play("speed 0", "stay EndBox GamePoint 5", "wait 1");
        Assert.Equal(18200, PlayerPrefs.GetInt("score"));
        Farm(3, 22);
        Play("speed 0", "stay EndBox GamePoint 5", "wait 1");
        Assert.Equal(18200 + 5000, PlayerPrefs.GetInt("score"));
    }

    [Fact]
    public void StoryTwoRainReadsItsOwnLevel()
    {
        PlayerPrefs.SetInt("LevelNumber2", 1);
        // Seeds 0, 1, 2 and so on reload level 2-4 until the game's rand exceeds 2.
        for (int seed = 0; GamePoint.game == null || GamePoint.game.rand <= 2; seed++)
        {
            UnityEngine.Random.InitState(seed);
            Farm(2, 4);
        }
        Assert.True(manage.Instance.extra[119].activeSelf);
    }

    [Fact]
    public void ShapedButtonTakesTheClickOnThePixelUnderIt()
    {
        // The tap at the centre lands and the tap at (-50, -50) passes through; carriage returns
        // are stripped so line endings compare equal.
        Play("wait 2.5", "tap ShapedButton 0 0", "tap ShapedButton -50 -50");
        Assert.EndsWith("ShapedButton: the press lands\nShapedButton: the press passes through\n", Log.ToString().Replace("\r", ""));
    }

    [Fact]
    public void NewPlayerStartsTheFarmWithSound()
    {
        Farm(1, 2);
        // Volume is 1 and not paused.
        Assert.Equal(1f, AudioListener.volume);
        Assert.False(AudioListener.pause);
    }
}
