using GoogleMobileAds.Api;

/// <summary>
/// The menu's banner object: the interstitial of Ad, plus a banner at the bottom of the screen.
/// </summary>
public class GoogleMobileAdsDemoScript : Ad
{

    private BannerView bannerView;

    public void RequestBanner()
    {
        if (this.bannerView == null)
        {
            this.bannerView = new BannerView("ca-app-pub-0000000000000000/0000000000", AdSize.Banner, AdPosition.Bottom);
        }
        this.bannerView.LoadAd(new AdRequest.Builder().Build());
    }

    public void ShowBanner()
    {
        if (this.bannerView != null)
        {
            this.bannerView.Show();
        }
    }
}
