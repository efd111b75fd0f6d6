namespace GoogleMobileAds.Api
{
    // Options for position.
    public enum AdPosition
    {
        /// <summary>
        /// Top is 0, so an unset position defaults to Top.
        /// </summary>
        Top,
        Bottom
    }

    // User's gender.
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, so an unset gender defaults to Unknown.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
