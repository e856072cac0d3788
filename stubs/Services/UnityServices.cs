// Stand-in for the engine's ad and analytics services (Unity Ads, Unity Analytics): nothing is shown or sent; it prints.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            Debug.Log("Analytics: " + customEventName + " {" + string.Join(", ", eventData.Select(p => p.Key + ": " + p.Value)) + "}");
        }
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    /// <summary>Ready once initialized while it has fill; a shown video reports Finished on the next frame.</summary>
    public static class Advertisement
    {
        static bool initialized;

        /// <summary>A test's switch: false takes the fill away, so no ad is ever ready.</summary>
        public static bool fill = true;

        public static void Initialize(string gameId) { Initialize(gameId, false); }

        public static void Initialize(string gameId, bool testMode) { initialized = true; }

        public static bool IsReady() { return initialized && fill; }

        public static void Show() { Show(null, null); }

        public static void Show(string placementId, ShowOptions options)
        {
            ShowResult result = IsReady() ? ShowResult.Finished : ShowResult.Failed;
            Debug.Log("Unity Ads: " + (result == ShowResult.Finished ? "showing " : "nothing to show for ") + (placementId ?? "video"));
            Engine.Later(() =>
            {
                if (options != null && options.resultCallback != null)
                {
                    options.resultCallback(result);
                }
            });
        }

        internal static void Reset()
        {
            initialized = false;
            fill = true;
        }
    }
}
