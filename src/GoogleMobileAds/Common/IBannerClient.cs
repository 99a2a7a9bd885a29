using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This interface is required to decouple the underlying SDK implementation from the consistent
    // user facing API defined in BannerView.
    internal interface IBannerClient
    {
        /// <summary>
        /// Only OnAdFailedToLoad carries details; the other events pass plain EventArgs.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// Raised when a click on the ad takes the user out of the app.
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a banner view.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Load an add into the banner view.
        void LoadAd(AdRequest request);

        // Shows the banner view on the screen.
        void ShowBannerView();

        // Hides the banner view from the screen.
        void HideBannerView();

        // Destroys the banner view.
        void DestroyBannerView();
    }
}
