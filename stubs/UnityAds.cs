// Stand-in for Unity Ads, an ad service that is not rebuilt here: Show puts an ad on screen and calls
// nothing yet; the viewer's part (the example, or a test) ends it with End, and only then is
// resultCallback called.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Finished,
        Skipped,
        Failed,
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        /// <summary>
        /// The placement of the ad on screen, or null when none is.
        /// </summary>
        public static string showing;
        private static Action<ShowResult> callback;

        /// <summary>
        /// No ad is ready while one is on screen.
        /// </summary>
        public static bool IsReady(string placementId)
        {
            return showing == null;
        }

        public static void Show(string placementId, ShowOptions options)
        {
            showing = placementId;
            callback = options?.resultCallback;
        }

        /// <summary>
        /// The viewer ends the ad on screen; its result goes to the callback given to Show.
        /// </summary>
        public static void End(ShowResult result)
        {
            var resultCallback = callback;
            showing = null;
            callback = null;
            resultCallback?.Invoke(result);
        }
    }
}
