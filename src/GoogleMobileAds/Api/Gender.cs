namespace GoogleMobileAds.Api
{
    // Defines allowed gender settings for network request.
    public enum Gender
    {
        // Targeting unknown audience gender.
        Unknown,

        // Targeting male audience.
        Male,

        // Targeting female audience.
        Female
    };
}
