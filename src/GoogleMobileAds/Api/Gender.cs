namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The gender of the user.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown comes first, so it is the enum's default value.
        /// </summary>
        Unknown,
	    Male,
	    Female
    }
}
