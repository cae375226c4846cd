namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The location of the banner ad on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// The banner sits at the top or the bottom of the screen.
        /// </summary>
        Top,
        Bottom
    }
}
