namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies where to position the BannerView on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Member order fixes the underlying ints, from Top = 0 to Center = 6.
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
