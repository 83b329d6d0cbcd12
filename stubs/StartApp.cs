// Stand-in for the StartApp ad SDK's Unity wrapper and for Heyzap's interstitial: no ad is
// fetched; they keep which banners are up and how many ads were loaded and shown.
using System.Collections.Generic;

namespace StartApp
{
    public static class StartAppWrapper
    {
        public enum BannerType { STANDARD, THREED }
        public enum BannerPosition { BOTTOM, TOP }

        public static bool initialized;
        public static int loaded, shown;
        public static readonly Dictionary<BannerPosition, BannerType> banners = new Dictionary<BannerPosition, BannerType>();

        public static void init() { initialized = true; }
        public static void loadAd() { loaded++; }
        public static void showAd() { shown++; }
        public static void addBanner(BannerType type, BannerPosition position) { banners[position] = type; }
        public static void removeBanner(BannerPosition position) { banners.Remove(position); }
    }
}

namespace Heyzap
{
    public static class HZInterstitialAd
    {
        public static int shown;

        public static void Show() { shown++; }
    }
}
