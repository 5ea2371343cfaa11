using UnityEngine;
using Xunit;

/// <summary>The five plain slips, each through its job.</summary>
public class SlipTests : GameTest
{
    [Fact]
    public void SeatbeltAsksOnlyWhileTheDrivingCanvasIsShown()
    {
        Farm(1, 2);
        manage.Instance.RccTouchCanvas.enabled = false;
        Play("click controls12.seatfunction");
        Assert.False(manage.Instance.RccTouchCanvas.enabled);
        Assert.False(One<controls12>().seatbelt.activeSelf);
    }

    [Fact]
    public void StoryThreeLevelTwentyTwoPaysTheFirstWinScoreOnce()
    {
        Farm(3, 22);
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
        Play("wait 2.5");
        var mask = One<AlphaButtonClickMask>();
        var image = mask.GetComponent<UnityEngine.UI.Image>();
        image.sprite.texture.SetPixel(1, 1, Color.white);
        image.rectTransform.position = new Vector3(100, 100, 0);
        image.rectTransform.sizeDelta = new Vector2(60, 60);
        Assert.True(mask.IsRaycastLocationValid(new Vector2(100, 100), null));
        Assert.False(mask.IsRaycastLocationValid(new Vector2(75, 75), null));
    }

    [Fact]
    public void NewPlayerStartsTheFarmWithSound()
    {
        Farm(1, 2);
        Assert.Equal(1f, AudioListener.volume);
        Assert.False(AudioListener.pause);
    }
}
