namespace GoogleMobileAds.Api
{
    // Enum representing gender of a user.
    public enum Gender
    {
        /// <summary>
        /// Unknown comes first, so a default Gender value is Unknown.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
