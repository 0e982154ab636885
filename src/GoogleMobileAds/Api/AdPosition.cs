namespace GoogleMobileAds.Api
{
    /// <summary>
    ///     Specifies a banner ad's position on screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        ///     Positions the banner ad at the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        ///     Positions the banner ad at the bottom of the screen.
        /// </summary>
        Bottom,
    }
}
