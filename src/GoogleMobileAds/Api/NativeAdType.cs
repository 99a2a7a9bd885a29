namespace GoogleMobileAds.Api
{
    // Defines supported native ad response types.
    public enum NativeAdType
    {
        /// Custom templates contain customized ad components.
        CustomTemplate
    }
}
