using GoogleMobileAds.Api;


namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform bridge for banner ads; call CreateBannerView before LoadAd and the show or hide
    /// calls, and after DestroyBannerView create a new view before using it again.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Creates a native banner view to display a banner ad.
        /// </summary>
        /// <param name="adUnitId">The Ad unit ID of the banner.</param>
        /// <param name="adSize">The size of the ad within the banner.</param>
        /// <param name="position">The cardinal screen position of the banner.</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Requests a banner ad to be loaded asynchronously.
        /// </summary>
        /// <param name="request">
        /// The banner ad request to load the ad with targeting configuration.
        /// </param>
        void LoadAd(AdRequest request);

    /// <summary>
    /// Shows the ad on the screen.
    /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the ad from the screen.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the banner.
        /// </summary>
        void DestroyBannerView();
    }
}
