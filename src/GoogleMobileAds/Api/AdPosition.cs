namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Values Identifying Anchor Ad Position
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Fixed anchors. IBannerClient also accepts raw x, y coordinates instead of an anchor.
        /// </summary>
        Top,            // Anchors the banner at the top of the screen.
        Bottom,         // Anchors the banner at the bottom of the screen.
        TopLeft,        // Anchors the banner at the top of the screen to the left side of the screen.
        TopRight,       // Anchors the banner at the top of the screen to the right side of the screen.
        BottomLeft,     // Anchors the banner at the bottom of the screen to the left side of the screen.
        BottomRight,    // Anchors the banner at the bottom of the screen to the right side of the screen.
        Center,         // Anchors the banner to the center of the screen.
    }
}
