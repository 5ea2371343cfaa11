// Stand-in for the ad SDK (not its code): no ads are served. An interstitial is only announced; a
// rewarded video counts as watched to its end, so its reward is paid.
using System;
using UnityEngine;

namespace CytarenSdkAPI
{
    public class CytarenSdk
    {
        static CytarenSdk instance;
        public static CytarenSdk Instance => instance ?? (instance = new CytarenSdk());

        public void ShowInterstitial()
        {
            Debug.Log("Ad: interstitial shown");
        }

        public static void PlayVideo(Action reward)
        {
            Debug.Log("Ad: rewarded video watched");
            reward();
        }
    }
}
