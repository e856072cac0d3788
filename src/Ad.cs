/*
 * Gives an on-screen panel for loading and showing a single interstitial ad with Google Mobile
 * Ads. The Request button builds one InterstitialAd, subscribes the handlers and starts a load.
 * The Show button displays it only after it has finished loading. When a load fails or the ad is
 * closed, ClearInterstitial unsubscribes and drops the reference, so the next request starts
 * fresh. hasInterstitial tracks the loaded state for the label.
 */
using GoogleMobileAds.Api;
using System;
using UnityEngine;

public class Ad : MonoBehaviour
{

    /// <summary>
    /// Null means no ad has been requested. RequestInterstitial and ShowInterstitial both branch on
    /// this.
    /// </summary>
    private InterstitialAd interstitial;
    /// <summary>
    /// Set by the load handler and cleared by the failure and close handlers. It only drives the
    /// ready label.
    /// </summary>
    private bool hasInterstitial = false;

    private string adUnitId = "ca-app-pub-0000000000000000/0000000000";

    void Start()
    {
        Screen.orientation = ScreenOrientation.AutoRotation;
    }


    void OnGUI()
    {
        // Get the device width and height and calculate the scale.    
        float width = Screen.width;
        float height = Screen.height;
        // Scales a virtual 240x210 layout to fit the screen, capped at 4. Example: 1080x1920 gives
        // min(4.5, 9.14) = 4.5, which is capped to 4.
        float scaleFactor = Mathf.Min(4.0f, Mathf.Min(width / 240.0f, height / 210.0f));

        // Set up the scene to scale.
        GUI.matrix = Matrix4x4.Scale(new Vector3(scaleFactor, scaleFactor, 1.0f));

        // Screen width in scaled GUI units, minus a 30-unit margin. Example: (int)(1080 / 4) - 30
        // = 240.
        float minWidth = (int)(width / scaleFactor) - 30;

        // The texture is looked up again on every OnGUI call, which can run several times per
        // frame.
        Texture2D logo = Resources.Load("head") as Texture2D;
        GUILayout.Label(logo, GUILayout.Height(150), GUILayout.Width(316));
        GUILayout.Space(15);
        GUILayout.Label("Interstitial Ad Ready: " + hasInterstitial);

        if (GUILayout.Button("Request Interstitial", GUILayout.Width(minWidth)))
        {
            RequestInterstitial();
        }

        if (GUILayout.Button("Show Interstitial", GUILayout.Width(minWidth)))
        {
            ShowInterstitial();
        }
    }

    private AdRequest createAdRequest()
    {
        // The request marks the simulator and the listed device id as test devices.
        return new AdRequest.Builder()
            .AddTestDevice(AdRequest.TestDeviceSimulator)
            .AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
            .Build();
    }

    public void RequestInterstitial()
    {
        // Only one interstitial can exist at a time. A second request is ignored until
        // ClearInterstitial resets the field.
        if (this.interstitial == null)
        {
            // Create an interstitial.
            this.interstitial = new InterstitialAd(adUnitId);

            // Register for ad events.
            this.interstitial.OnAdLoaded += this.HandleInterstitialLoaded;
            this.interstitial.OnAdFailedToLoad += this.HandleInterstitialFailedToLoad;
            this.interstitial.OnAdOpening += this.HandleInterstitialOpened;
            this.interstitial.OnAdClosed += this.HandleInterstitialClosed;
            this.interstitial.OnAdLeavingApplication += this.HandleInterstitialLeftApplication;

            // Load an interstitial ad.
            this.interstitial.LoadAd(createAdRequest());
        }
        else
        {
            MonoBehaviour.print("RequestInterstitial() ignored because interstitial ad " +
                "is already requested");
        }
    }

    public void ShowInterstitial()
    {
        if (this.interstitial != null)
        {
            // Calling Show before the load event has fired only logs a message, and the request is
            // kept.
            if (this.interstitial.IsLoaded())
            {
                this.interstitial.Show();
            }
            else
            {
                MonoBehaviour.print("Interstitial is not ready yet.");
            }
        }
        else
        {
            MonoBehaviour.print("ShowInterstitial() ignored because interstitial " +
                "ad is not requested");
        }
    }

    private void ClearInterstitial()
    {
        if (this.interstitial != null)
        {
            // Handlers are removed before the reference is dropped, so callbacks stop reaching
            // this component.
            this.interstitial.OnAdLoaded -= this.HandleInterstitialLoaded;
            this.interstitial.OnAdFailedToLoad -= this.HandleInterstitialFailedToLoad;
            this.interstitial.OnAdOpening -= this.HandleInterstitialOpened;
            this.interstitial.OnAdClosed -= this.HandleInterstitialClosed;
            this.interstitial.OnAdLeavingApplication -= this.HandleInterstitialLeftApplication;

            this.interstitial = null;
        }
    }

    #region Interstitial callback handlers

    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialLoaded event received.");
        hasInterstitial = true;
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialFailedToLoad event received with message: "
                             + args.Message);
        // Clearing the ad after a failed load lets the Request button try again.
        ClearInterstitial();
        hasInterstitial = false;
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialOpened event received");
    }

    void HandleInterstitialClosing(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialClosing event received");
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialClosed event received");
        // A shown interstitial is cleared once it closes, so a new one must be requested before it
        // can be shown again.
        ClearInterstitial();
        this.hasInterstitial = false;
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialLeftApplication event received");
    }

    #endregion
}
