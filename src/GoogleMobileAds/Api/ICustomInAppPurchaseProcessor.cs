namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Implemented by the app; each purchase's outcome is recorded through RecordResolution.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
       /// <summary>
       /// Called when an ICustomInAppPurchase was successfully, if ever, ordered by the user.
       /// </summary>
       /// <param name="purchase">Purchase.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);

    }
}
