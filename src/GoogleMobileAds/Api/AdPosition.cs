namespace GoogleMobileAds.Api
{
    /// <summary>
    /// AdPosition specifies the vertical positioning of a BannerView.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// The BannerView is positioned at the top of the screen.
        /// </summary>
        Top = 0,

        /// <summary>
        /// The BannerView is positioned at the bottom of the screen.
        /// </summary>
        Bottom = 1
    }
}
