using System.Runtime.CompilerServices;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Ad event callbacks; for one overlay, FireAdClosing comes before FireAdClosed.
    /// </summary>
    internal interface IAdListener
    {
    /// <summary>
    /// A callback to notify that an ad has been successfully loaded.
    /// </summary>
    void FireAdLoaded();

    /// <summary>
    /// A callback to notify that an ad has failed to load.
    /// </summary>
    void FireAdFailedToLoad(string message);

    /// <summary>
    /// A callback that is being called when an ad is clicked and a fullscreen experience will cover
    /// the application. The application should stop processing UI threads to improve the clickthrough
    /// experience.
    /// </summary>
    void FireAdOpened();

    /// <summary>
    /// A callback called just before a fullscreen overlay closes.
    /// </summary>
    void FireAdClosing();

    /// <summary>
    /// A callback called just after a fullscreen overlay closes.
    /// </summary>
    void FireAdClosed();

    /// <summary>
    /// A callback called when the user is about to return to the application after clicking on an via
    /// a play store URL.
    /// </summary>
    void FireAdLeftApplication();
  }
}
