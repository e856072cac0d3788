/*
 * Completed purchase result: its product id and a finishing call.
 */
namespace GoogleMobileAds.Api
{
    public interface IInAppPurchaseResult
    {
        string ProductId { get; }  
        void FinishPurchase();    
    }
}
