// Stand-in for the Heyzap ad service: Fetch makes a rewarded video available, Show reports it complete on the next frame.
using UnityEngine;

namespace Heyzap
{
    public static class HZIncentivizedAd
    {
        public delegate void AdDisplayListener(string state, string tag);

        static bool available;
        static AdDisplayListener listener;

        /// <summary>A test's switch: false takes the fill away, so no video is available.</summary>
        public static bool fill = true;

        public static void Fetch() { available = true; }

        public static bool isAvailable() { return available && fill; }

        /// <summary>The listener set when the video ends is the one told.</summary>
        public static void Show()
        {
            if (!isAvailable())
            {
                Debug.Log("Heyzap: no video to show");
                return;
            }
            available = false;
            Debug.Log("Heyzap: showing incentivized video");
            Engine.Later(() =>
            {
                if (listener != null)
                {
                    listener("incentivized_result_complete", "");
                }
            });
        }

        public static void SetDisplayListener(AdDisplayListener displayListener) { listener = displayListener; }

        internal static void Reset()
        {
            available = false;
            listener = null;
            fill = true;
        }
    }
}
