namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum for specifying gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Listed first, so a default Gender value is Unknown.
        /// </summary>
        Unknown,    // Unknown gender.
        Male,       // Male gender.
        Female,     // Female gender.
    }
}
