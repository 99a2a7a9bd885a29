/*
 * Contract for handling completed purchase results, checking a SKU's validity, and supplying an
 * Android public key.
 */
namespace GoogleMobileAds.Api
{
    public interface IDefaultInAppPurchaseProcessor
    {
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        bool IsValidPurchase(string sku);

        string AndroidPublicKey { get; }
    }
}
