namespace GoogleMobileAds.Api {
    /// <summary>
    /// Enum for specifying Ad Layout positions.
    /// </summary>
    public enum AdPosition {
        /// <summary>
        /// A banner is anchored to the top or bottom screen edge.
        /// </summary>
        Top,
        Bottom
    }
} // namespace GoogleMobileAds.Api
