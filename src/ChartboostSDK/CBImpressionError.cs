/**
 * @file
 * @section DESCRIPTION
 * Enums used as args
 */

namespace ChartboostSDK
{
    /**
     * Enum defining the possible error codes sent via the CBDidFailToLoadInterstitial delegate method.
     */
    public enum CBImpressionError
    {
        /// Internal error.
        Internal = 0,

    /// Internet not available
    InternetUnavailable,
    /// Too many views in short span of time.
    TooManyConnections,
    /// Wrong orientation
    WrongOrientation,
    /// First Session Interstitials disabled
    FirstSessionInterstitialsDisabled,
    /// Network Failure
    NetworkFailure,
    /// No Ad found
    NoAdFound,
    /// Impression already visible
    ImpressionAlreadyVisible = 8,
    /// No host activity available to present the Ad.
    NoHostActivity,
    /// User clicked while being shown an ad (iOS Only).
    UserCancellation
    }
}
