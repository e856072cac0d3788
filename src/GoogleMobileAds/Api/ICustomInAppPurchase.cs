namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The types of ways that an in app purchase can resolve.
    /// </summary>
    public enum PurchaseResolutionType
    {
       /// <summary>
       /// Values count from zero: Failure 0, Success 1, Cancelled 2, InvalidProduct 3. Reordering
       /// changes them.
       /// </summary>
       Failure,
       Success,
       Cancelled,
       InvalidProduct,       

    }

    /// <summary>
    /// Custom in app purchase. For use with a custom in-app purchases processor.
    /// Use RecordResolution(PurchaseResolutionType) to record the purchase.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Records an attempt to use this In App Product.
        /// </summary>
        /// <param name="resolution">Resolution.</param>
        void RecordResolution(PurchaseResolutionType resolution);              

        /// <summary>
        /// Identifies which product this purchase attempt refers to.
        /// </summary>
        string ProductId { get; }
    }
}
