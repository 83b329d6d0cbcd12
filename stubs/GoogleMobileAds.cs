// Stand-in for the Google Mobile Ads SDK's API (beside the enums in src/GoogleMobileAds/Api): no ad
// is fetched; a load marks the ad loaded and Show marks it shown.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class CustomNativeEventArgs : EventArgs { }

    public class BannerView
    {
        public readonly AdPosition position;
        public bool loaded;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }
    }

    public class InterstitialAd
    {
        bool loaded;
        public int shown;

        public InterstitialAd(string adUnitId) { }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            shown++;
        }
    }
}
