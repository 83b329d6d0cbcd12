using System;

using UnityEngine;

#if UNITY_EDITOR || UNITY_ANDROID || UNITY_IPHONE
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
#endif

namespace GoogleMobileAds.Common
{
    public interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }
}
