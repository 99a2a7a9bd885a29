/*
 * Contract for a client that loads ads from an AdRequest and reports failure or a loaded custom
 * native template ad through events.
 */
#region

using System;
using GoogleMobileAds.Api;

#endregion

namespace GoogleMobileAds.Common
{
    internal interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }
}
