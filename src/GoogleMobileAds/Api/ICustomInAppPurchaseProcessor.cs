/*
 * Contract for handling one custom in-app purchase passed as an ICustomInAppPurchase.
 */
namespace GoogleMobileAds.Api
{
    public interface ICustomInAppPurchaseProcessor
    {
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
