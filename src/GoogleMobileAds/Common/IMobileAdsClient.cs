using UnityEngine;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Mobile ads client interface.
    /// </summary>
    public interface IMobileAdsClient
    {
        /// <summary>
        /// Takes the application id, separate from the per-ad unit ids.
        /// </summary>
        void Initialize(string appId);
    }
}
