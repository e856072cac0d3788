// Stand-in for the Chartboost ad service: caching an interstitial prints.
using UnityEngine;

namespace ChartboostSDK
{
    public class CBLocation
    {
        readonly string name;

        CBLocation(string name) { this.name = name; }

        public static readonly CBLocation HomeScreen = new CBLocation("Home Screen");

        public override string ToString() { return name; }
    }

    public static class Chartboost
    {
        /// <summary>
        /// Only prints; the real SDK downloads and caches an ad for the location.
        /// </summary>
        public static void cacheInterstitial(CBLocation location) { Debug.Log("Chartboost: interstitial cached for " + location); }
    }
}
