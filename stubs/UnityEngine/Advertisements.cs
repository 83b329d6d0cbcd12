// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad is fetched or played. Initialize makes
// the ads ready, and Show keeps the placement shown ("" for the default) and reports it finished.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool isInitialized;
        public static readonly List<string> shown = new List<string>();

        public static void Initialize(string gameId, bool testMode)
        {
            isInitialized = true;
        }

        public static bool IsReady(string placementId)
        {
            return isInitialized;
        }

        public static void Show()
        {
            Show(string.Empty, null);
        }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            shown.Add(placementId);
            if (showOptions != null) showOptions.resultCallback(ShowResult.Finished);
        }
    }
}
