// Stand-in for the Unity Ads service, not the service itself: no ads are served, and a shown ad
// ends at once.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static bool initialized;
        /// <summary>What a shown ad ends with: Finished, unless a test sets another.</summary>
        public static ShowResult result = ShowResult.Finished;

        public static bool isSupported { get { return true; } }

        public static void Initialize(string gameId)
        {
            initialized = true;
        }

        /// <summary>True once initialized.</summary>
        public static bool IsReady()
        {
            return initialized;
        }

        public static void Show(string placementId)
        {
            Show(placementId, null);
        }

        public static void Show(string placementId, ShowOptions options)
        {
            if (options != null && options.resultCallback != null)
            {
                options.resultCallback(result);
            }
        }

        internal static void Reset()
        {
            initialized = false;
            result = ShowResult.Finished;
        }
    }
}
