namespace GoogleMobileAds.Api
{
    // Defines placement of banner views.
    public enum AdPosition
    {
        // Banner positioned on screen top.
        Top,

        // Banner positioned on screen bottom.
        Bottom,

        // Banner positioned at screen top-left (Currently not supported for banner).
        TopLeft,

        // Banner positioned at screen top-right (Currently not supported for banner).
        TopRight,

        // Banner positioned at screen bottom-left (Currently not supported for banner).
        BottomLeft,

        // Banner positioned at screen bottom-right (Currently not supported for banner).
        BottomRight,

        // Banner positioned in center of the scrren (Currently not supported for banner).
        Center
    }
}
