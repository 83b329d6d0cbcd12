using GoogleMobileAds.Api;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// NativeAdType defines the native ad's template format.
    ///
    /// Each NativeAdType points to a corresponding NativeTemplateStyle.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// A template containing a large image, headline, and body text.
        /// </summary>
        CustomTemplate,
    }
}
