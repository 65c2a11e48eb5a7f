using GoogleMobileAds.Api;


namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform bridge for interstitials; create before LoadAd, and check IsLoaded before
    /// ShowInterstitial, since loading runs asynchronously.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Create an interstitial ad.
        /// </summary>
        /// <param name="adUnitId">The ad unit ID of the ad.</param>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Requests an interstitial ad to be loaded asynchronously.
        /// </summary>
        /// <param name="request">
        /// The interstitial ad request to load the ad with targeting configuration.
        /// </param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Returns true if the interstitial has been loaded and is ready to be displayed.
        /// </summary>
        bool IsLoaded();

        /// <summary>
        /// Shows the interstitial.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys the interstitial.
        /// </summary>
        void DestroyInterstitial();
    }
}
