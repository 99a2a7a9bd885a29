#region

using System;
using System.Linq;
using GoogleMobileAds.Api;

#endregion

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Same contract as IBannerClient, with native express views in place of banners.
    /// </summary>
    internal interface INativeExpressAdClient
    {
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// Only load failures carry details; the other events pass plain EventArgs.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a native express ad view.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        // Load an ad into the native express ad view.
        void LoadAd(AdRequest request);

        // Shows the native express ad view on the screen.
        void ShowNativeExpressAdView();

        // Hides the native express ad view from the screen.
        void HideNativeExpressAdView();

        // Destroys the native express ad view.
        void DestroyNativeExpressAdView();
    }
}
