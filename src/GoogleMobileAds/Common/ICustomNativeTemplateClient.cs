using UnityEngine;

#if UNITY_EDITOR || UNITY_ANDROID || UNITY_IPHONE
using GoogleMobileAds.Api;
#endif

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Application interface to the Custom Native Template. 
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        byte[] GetImageByteArray(string key);

        System.Collections.Generic.List<string> GetAvailableAssetNames();

        string GetText(string key);

        void PerformClick(string assetName);

        void RecordImpression();
    }
}
