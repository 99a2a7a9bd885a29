#region

using System.Collections.Generic;
using GoogleMobileAds.Api;

#endregion

namespace GoogleMobileAds.Common
{
    // Defines the underlying client required for interfacing with the native API.
    internal interface ICustomNativeTemplateClient
    {
        // The template id for the native custom template ad. This id can be found on the
        // "Native ads setup" page for your ad unit that has the "Native Custom Template" ad format
        // selected.
        string GetTemplateId();

        // Gets the image requested, cast to a byte array. If no image is available for the provided
        // key, returns null.
        byte[] GetImageByteArray(string key);

        // Gets a list of available asset names to query for data.
        List<string> GetAvailableAssetNames();

        // Gets the string value associated with the key. If not found, returns null.
        string GetText(string key);

        // Performs a click on the underlying native custom template ad.
        void PerformClick(string assetName);

        // Records an impression to the underlying ad.
        void RecordImpression();
    }
}
