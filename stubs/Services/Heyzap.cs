// Stand-in for the Heyzap ad service: Fetch makes a rewarded video available, Show reports it complete on the next frame.
using UnityEngine;

namespace Heyzap
{
    public static class HZIncentivizedAd
    {
        public delegate void AdDisplayListener(string state, string tag);

        static bool available;
        static AdDisplayListener listener;

        /// <summary>A test's switch: false leaves Fetch with nothing to make available.</summary>
        public static bool fill = true;

        public static void Fetch() { available |= fill; }

        public static bool isAvailable() { return available; }

        /// <summary>The listener set when the video ends is the one told.</summary>
        public static void Show()
        {
            if (!available)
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
