namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Constants representing the positions that can be used for a banner ad.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Declaration order sets the values, from Top 0 through Center 6.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center
    }
}
