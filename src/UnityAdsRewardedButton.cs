using UnityEngine;
using CytarenSdkAPI;

/// <summary>
/// The fail screen's continue-by-video button.
/// </summary>
public class UnityAdsRewardedButton : MonoBehaviour
{
    public static UnityAdsRewardedButton ur;
    public GameObject button;

    void Awake()
    {
        ur = this;
    }

    public void checkcall()
    {
        button.SetActive(true);
    }

    /// <summary>
    /// Plays a rewarded video; once it is watched, the level goes on.
    /// </summary>
    public void ShowRewardedVideo()
    {
        CytarenSdk.PlayVideo(GamePoint.game.reward);
    }
}
