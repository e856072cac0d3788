namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Implemented by the app. A null AndroidPublicKey means the key is disabled, as stated on that
    /// property.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Returns the bae64-encoded RSA public key for the app; null if disabled.
        /// </summary>
        string AndroidPublicKey { get; }

        /// <summary>
        /// Called when an InAppPurchase was successfully ordered by the user.
        /// </summary>
        /// <param name="result">Result.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Returns true if the sku is a valid sku.
        /// </summary>
        /// <param name="sku">Sku.</param>
        bool IsValidPurchase(string sku);
    }
}
