using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// The "ads" object: a bottom banner and an interstitial, shown at the result and quit moments.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    public BannerView bannerView;
    public InterstitialAd interstitial;

    public void requestbanner()
    {
        bannerView = new BannerView("YOUR_ADMOB_BANNER_ID", AdSize.Banner, AdPosition.Bottom);
        bannerView.LoadAd(new AdRequest.Builder().Build());
    }

    public void request_inter()
    {
        interstitial = new InterstitialAd("YOUR_ADMOB_INTERSTITIAL_ID");
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    public void ShowIntersitial()
    {
        if (interstitial != null && interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }

    public void showwonad()
    {
        ShowIntersitial();
    }

    public void quitad()
    {
        ShowIntersitial();
    }
}
