// Stand-in for the Google Mobile Ads plugin's classes the project lacks, over a stand-in ad network that fills every request.
using System;
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    /// <summary>The stand-in network fills every request, test device or not.</summary>
    public class AdRequest
    {
        public const string TestDeviceSimulator = "SIMULATOR";

        public class Builder
        {
            /// <summary>
            /// Ignores the device ID, unlike the plugin, whose request carries it.
            /// </summary>
            public Builder AddTestDevice(string deviceId) { return this; }

            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    /// <summary>A full-screen ad: closed on the frame after it is shown.</summary>
    public class InterstitialAd : GoogleMobileAds.Common.StandInAdNetworkClient
    {
        public InterstitialAd(string adUnitId) : base("interstitial") { }

        public bool IsLoaded() { return loaded; }

        public void Show()
        {
            ShowBannerView();
            if (loaded)
            {
                // Closes by itself on the next frame; the plugin's interstitial closes only when
                // the user dismisses it.
                Engine.Later(Close);
            }
        }
    }

    public class BannerView : GoogleMobileAds.Common.StandInAdNetworkClient
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) : base("banner")
        {
            CreateBannerView(adUnitId, adSize, position);
        }

        public void Show() { ShowBannerView(); }

        public void Hide() { HideBannerView(); }

        public void Destroy() { DestroyBannerView(); }
    }
}

namespace GoogleMobileAds.Common
{
    /// <summary>The ad network behind the plugin's classes: every request is filled at once.</summary>
    public class StandInAdNetworkClient : IBannerClient
    {
        readonly string kind;
        protected bool loaded;

        public StandInAdNetworkClient(string kind) { this.kind = kind; }

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        protected void Close()
        {
            loaded = false;
            Debug.Log("AdMob: " + kind + " closed");
            Raise(OnAdClosed);
        }

        void Raise(EventHandler<EventArgs> handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Empty here; the plugin creates the native banner view.
        /// </summary>
        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position) { }

        public void LoadAd(AdRequest request)
        {
            // Loads at once and raises OnAdLoaded inside LoadAd, whereas the plugin's load
            // finishes later after a network request.
            loaded = true;
            Debug.Log("AdMob: " + kind + " loaded");
            Raise(OnAdLoaded);
        }

        public void ShowBannerView()
        {
            Debug.Log("AdMob: " + kind + (loaded ? " shown" : " not loaded"));
            if (loaded)
            {
                Raise(OnAdOpening);
            }
        }

        public void HideBannerView() { Debug.Log("AdMob: " + kind + " hidden"); }

        public void DestroyBannerView() { loaded = false; }
    }
}
