// Stand-in for Unity Ads: an advert is printed and reported as finished.
namespace UnityEngine.Advertisements
{
    using System;

    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        private static bool isInitialized;

        public static bool debugMode { get; set; }

        public static bool isSupported
        {
            get { return true; }
        }

        public static void Initialize(string appId, bool testMode)
        {
            isInitialized = true;
        }

        public static bool IsReady()
        {
            return isInitialized;
        }

        public static void Show(string zoneId, ShowOptions options)
        {
            Debug.Log("Advertisement " + zoneId);
            options.resultCallback(ShowResult.Finished);
        }
    }
}
