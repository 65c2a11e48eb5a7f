namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender is an Enum used to specify a user's gender for ad targeting.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Indicates unknown gender.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Indicates that the user is male.
        /// </summary>
        Male = 1,

        /// <summary>
        /// Indicates that the user is female.
        /// </summary>
        Female = 2
    }
}
