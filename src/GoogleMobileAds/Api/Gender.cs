namespace GoogleMobileAds.Api {
    /// <summary>
    /// Enum for specifying gender.
    /// </summary>
    public enum Gender {
        /// <summary>
        /// Unknown is the first member, so an unset Gender defaults to it.
        /// </summary>
        Unknown,
        Male,
        Female,
    }
} // namespace GoogleMobileAds.Api
